/*
 * Holds the print dialog's settings and turns them into the lists and summary entries the dialog
 * shows for print range, sides, collation, orientation, paper size, margins and pages per sheet.
 * Nearly every property reads or writes one field of the shared printSettings object. On write,
 * each of these properties raises PropertyChanged with a name and the new value so listeners can
 * react. The Get...Items methods build cached lists only when refresh is true and otherwise hand
 * back the last list. The Get...State methods build one fresh entry that describes the current
 * choice. Some readers have side effects: building the range or sides lists can reset PrintRange
 * or PrintBothSides when a choice is no longer possible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using System.Globalization;
using System.Windows.Forms;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
	class PrintModel
	{
		#region Public Members

		/// <summary>
		/// Row and column counts of the preview grid are plain stored values; unlike the settings
		/// properties below, they raise no PropertyChanged.
		/// </summary>
		public int ViewRowsCount {
			get {
				return this.viewRowsCount;
			}
			set {
				this.viewRowsCount = value;
			}
		}
		public int ViewColumnsCount {
			get {
				return this.viewColumnsCount;
			}
			set {
				this.viewColumnsCount = value;
			}
		}

		#endregion
		#region Public Events
		/// <summary>
		/// The setters below raise this through DoPropertyChanged with a name and the new value.
		/// The name is not always the property name: DocumentOrientation reports "Orientation" and
		/// DocumentMargins reports "Margins".
		/// </summary>
		public event ModelPropertyChangedEventHandler PropertyChanged;

		#endregion
		#region Constructor

		/// <summary>
		/// Only the presenter reference is kept here; no settings are loaded, so printSettings
		/// stays Empty until UpdatePrintSettings is called.
		/// </summary>
		public PrintModel(PrintPresenter presenter)
		{
			this.presenter = presenter;
		}

		/// <summary>
		/// Checks for subscribers first, so setting a property with no listener attached does not
		/// throw a NullReferenceException.
		/// </summary>
		private void DoPropertyChanged(string propertyName, object value)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(propertyName, value);
		}

		#endregion

		#region PrintSettings

		private PrintPresenter presenter;

		/// <summary>
		/// Shared state read and written by nearly all properties and item builders. It starts as
		/// PrintSetup.PrintSettings.Empty and is replaced as a whole by UpdatePrintSettings.
		/// </summary>
		private PrintSetup.PrintSettings printSettings = PrintSetup.PrintSettings.Empty;

		public PrintSetup.PrintSettings PrintSettings {
			get {
				return this.printSettings;
			}
		}

		/// <summary>
		/// Read-only view of the settings' MultiSetupMode flag; there is no setter, so the model
		/// itself cannot change it.
		/// </summary>
		public bool MultiSetupMode {
			get {
				return this.printSettings.MultiSetupMode;
			}
		}

		/// <summary>
		/// Maps PrintRange to the position of its entry in the list from
		/// GetPrintSettingsImageItems: all document is 0, selection 1 and current page 2. Anything
		/// else, including a range of pages, is 3.
		/// </summary>
		public int PrintSettingsIndex {

			get {
				if (this.PrintRange == Microsoft.Office.Interop.Word.WdPrintOutRange.wdPrintAllDocument)
					return 0;
				if (this.PrintRange == Microsoft.Office.Interop.Word.WdPrintOutRange.wdPrintSelection)
					return 1;
				if (this.PrintRange == Microsoft.Office.Interop.Word.WdPrintOutRange.wdPrintCurrentPage)
					return 2;
				return 3;
			}
			// Sets PrintRange from a list position; a value outside 0 to 3 leaves the range
			// unchanged. Selection (1) and current page (2) also force PrintBothSides off, after
			// the PrintRange event, because GetPrintBothSidesImageItems disables manual duplex for
			// those ranges.
			set {
				switch (value) {
					case 0:
						this.PrintRange = WdPrintOutRange.wdPrintAllDocument;
						break;
					case 1:
						this.PrintRange = WdPrintOutRange.wdPrintSelection;
						break;
					case 2:
						this.PrintRange = WdPrintOutRange.wdPrintCurrentPage;
						break;
					case 3:
						this.PrintRange = Microsoft.Office.Interop.Word.WdPrintOutRange.wdPrintRangeOfPages;
						break;
				}
				if (value == 1 || value == 2)
					this.PrintBothSides = false;
			}
		}

		public PrintSetup.Printer ActivePrinter {
			get {
				return this.printSettings.ActivePrinter;
			}

			set {
				this.printSettings.ActivePrinter = value;
				DoPropertyChanged("ActivePrinter", value);
			}
		}

		public PrintSetup.Printers Printers {
			get {
				return this.printSettings.Printers;
			}
		}

		public List<DocPageImageDescriptor> PagesList {
			get {
				return this.printSettings.PagesList;
			}
		}

		public int CurrentPage {
			get {
				return this.printSettings.CurrentPage;
			}
			set {
				this.printSettings.CurrentPage = value;
				DoPropertyChanged("CurrentPage", value);
			}
		}

		/// <summary>
		/// The copy count lives in a field of the model rather than in printSettings, so it starts
		/// at 1 and is not replaced by UpdatePrintSettings.
		/// </summary>
		public int NumberOfCopies {
			get {
				return this.numberOfCopies;
			}
			set {
				this.numberOfCopies = value;
				DoPropertyChanged("NumberOfCopies", value);
			}
		}

		public Size DocumentSizeInPixels {
			get {
				return this.printSettings.DocumentSizeInPixels;
			}
			set {
                this.printSettings.DocumentSizeInPixels = value;
				DoPropertyChanged("DocumentSizeInPixels", value);
			}
		}

		public int DocumentTextWidthInPixels {
			get {
				return this.printSettings.DocumentTextWidthInPixels;
			}
			set {
				this.printSettings.DocumentTextWidthInPixels = value;
				DoPropertyChanged("DocumentTextWidthInPixels", value);
			}
		}

		public Padding DocumentMarginsInPixels {
			get {
				return this.printSettings.DocumentMarginsInPixels;
			}
			set {
				this.printSettings.DocumentMarginsInPixels = value;
				DoPropertyChanged("DocumentMarginsInPixels", value);
			}
		}

		public bool IsPreviewSupported {
			get {
				return this.printSettings.IsPreviewSupported;
			}
			set {
				this.printSettings.IsPreviewSupported = value;
				DoPropertyChanged("IsPreviewSupported", value);
			}
		}

		public Microsoft.Office.Interop.Word.WdPrintOutRange PrintRange {
			get {
				return this.printSettings.PrintRange;
			}
			set {
				this.printSettings.PrintRange = value;
				DoPropertyChanged("PrintRange", value);
			}
		}

		public Microsoft.Office.Interop.Word.WdPrintOutPages PagesType {
			get {
				return this.printSettings.PagesType;
			}
			set {
				this.printSettings.PagesType = value;
				DoPropertyChanged("PagesType", value);
			}
		}

		public Microsoft.Office.Interop.Word.WdPrintOutItem ItemToPrint {
			get {
				return this.printSettings.ItemToPrint;
			}
			set {
				this.printSettings.ItemToPrint = value;
				DoPropertyChanged("ItemToPrint", value);
			}
		}

		/// <summary>
		/// Position in the sides list: one sided (false) is entry 0 and manual both sides (true) is
		/// entry 1, the order in which GetPrintBothSidesImageItems adds them.
		/// </summary>
		public int PrintBothSidesIndex {
			get { return this.printSettings.PrintBothSides == false ? 0 : 1; }
		}

		public bool PrintBothSides {
			get {
				return this.printSettings.PrintBothSides;
			}
			set {
				this.printSettings.PrintBothSides = value;
				DoPropertyChanged("PrintBothSides", value);
			}
		}

		/// <summary>
		/// This is inverted relative to PrintBothSidesIndex: collated (true) is 0 and uncollated is
		/// 1, matching the order of GetPrintCollatedItems.
		/// </summary>
		public int PrintCollatedIndex {
			get { return this.printSettings.PrintCollated == true ? 0 : 1; }

		}

		public bool PrintCollated {
			get { return this.printSettings.PrintCollated; }
			set {
				this.printSettings.PrintCollated = value;
				DoPropertyChanged("PrintCollated", value);
			}
		}

		public bool PrintToFile {
			get {
				return this.printSettings.PrintToFile;
			}
			set {
				this.printSettings.PrintToFile = value;
				DoPropertyChanged("PrintToFile", value);
			}
		}

		/// <summary>
		/// Portrait gives 0 and any other orientation gives 1, matching the two entries of
		/// GetOrientationItems.
		/// </summary>
		public int DocumentOrientationIndex {
			get {
				return this.printSettings.Orientation == WdOrientation.wdOrientPortrait ? 0 : 1;
			}
		}

		/// <summary>
		/// The event is raised under the name "Orientation", not the property name, so listeners
		/// must match that string.
		/// </summary>
		public WdOrientation DocumentOrientation {
			get {
				return this.printSettings.Orientation;
			}
			set {
				this.printSettings.Orientation = value;
				DoPropertyChanged("Orientation", value);
			}
		}

		public SizeF DocumentSize {
			get {
				return this.printSettings.DocumentSize;
			}
			set {
				this.printSettings.DocumentSize = value;
				DoPropertyChanged("DocumentSize", value);
			}
		}

		public WdPaperTray FirstPageTray {
			get {
				return this.printSettings.FirstPageTray;
			}
			set {
				this.printSettings.FirstPageTray = value;
				DoPropertyChanged("FirstPageTray", value);
			}
		}

		public WdPaperTray OtherPageTray {
			get {
				return this.printSettings.OtherPageTray;
			}
			set {
				this.printSettings.OtherPageTray = value;
				DoPropertyChanged("OtherPageTray", value);
			}
		}

		public WdSectionStart SectionStart {
			get {
				return this.printSettings.SectionStart;
			}
			set {
				this.printSettings.SectionStart = value;
				DoPropertyChanged("SectionStart", value);
			}
		}

		public WdVerticalAlignment VerticalAlignment {
			get {
				return this.printSettings.VerticalAlignment;
			}
			set {
				this.printSettings.VerticalAlignment = value;
				DoPropertyChanged("VerticalAlignment", value);
			}
		}

		public float Header {
			get {
				return this.printSettings.Header;
			}
			set {
				this.printSettings.Header = value;
				DoPropertyChanged("Header", value);
			}
		}

		public float Footer {
			get {
				return this.printSettings.Footer;
			}
			set {
				this.printSettings.Footer = value;
				DoPropertyChanged("Footer", value);
			}
		}

		public bool DifferentFirstPageHeaderFooter {
			get {
				return this.printSettings.DifferentFirstPageHeaderFooter;
			}
			set {
				this.printSettings.DifferentFirstPageHeaderFooter = value;
				DoPropertyChanged("DifferentFirstPageHeaderFooter", value);
			}
		}

		public bool OddAndEvenPagesHeaderFooter {
			get {
				return this.printSettings.OddAndEvenPagesHeaderFooter;
			}
			set {
				this.printSettings.OddAndEvenPagesHeaderFooter = value;
				DoPropertyChanged("OddAndEvenPagesHeaderFooter", value);
			}
		}

		/// <summary>
		/// The event is raised as "Margins". The rectangle's Left, Top, Right and Bottom are what
		/// the margins lists display and what GetMarginsName classifies.
		/// </summary>
		public RectangleF DocumentMargins {
			get {
				return this.printSettings.Margins;
			}
			set {
				this.printSettings.Margins = value;
				DoPropertyChanged("Margins", value);
			}
		}

		public bool MirrorMargins {
			get {
				return this.printSettings.MirrorMargins;
			}
			set {
				this.printSettings.MirrorMargins = value;
				DoPropertyChanged("MirrorMargins", value);
			}
		}

		/// <summary>
		/// Multiplies the zoom grid into a page count and returns that count's position among the
		/// pages-per-sheet entries (1, 2, 4, 6, 8, 16). A zero product counts as one page. For
		/// example, 2 rows by 3 columns gives 6 and index 3. Any count not in the list, such as 3,
		/// 9 or 12, falls back to 0, the single-page entry.
		/// </summary>
		public int PagesPerSheetIndex {
			get {
				int pagesCount = this.PrintZoomRow * this.PrintZoomColumn;
				if (pagesCount == 0) pagesCount = 1;

				switch (pagesCount) {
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

					// These counts have no entry in the list and fall through to the default index
					// 0.
					case 3:
					case 5:
					case 7:
						break;
				}
				return 0;
			}
		}

		/// <summary>
		/// Columns and rows of the pages-per-sheet grid; PagesPerSheetIndex and
		/// GetPagesPerSheetState both work from their product.
		/// </summary>
		public int PrintZoomColumn {
			get {
				return printSettings.PrintZoomColumn;
			}
			set {
				printSettings.PrintZoomColumn = value;
				DoPropertyChanged("PrintZoomColumn", value);
			}
		}

		public int PrintZoomRow {
			get {
				return printSettings.PrintZoomRow;
			}
			set {
				printSettings.PrintZoomRow = value;
				DoPropertyChanged("PrintZoomRow", value);
			}
		}

		public float Gutter {
			get {
				return this.printSettings.Gutter;
			}
			set {
				this.printSettings.Gutter = value;
				DoPropertyChanged("Gutter", value);
			}
		}

		public WdGutterStyle GutterPos {
			get {
				return this.printSettings.GutterPos;
			}
			set {
				this.printSettings.GutterPos = value;
				DoPropertyChanged("GutterPos", value);
			}
		}

		public bool TwoPagesOnOne {
			get {
				return this.printSettings.TwoPagesOnOne;
			}
			set {
				this.printSettings.TwoPagesOnOne = value;
				DoPropertyChanged("TwoPagesOnOne", value);
			}
		}

		public bool BookFold {
			get {
				return this.printSettings.BookFold;
			}
			set {
				this.printSettings.BookFold = value;
				DoPropertyChanged("BookFold", value);
			}
		}

		public WdNumberingRule LineNumberingRule {
			get {
				return this.printSettings.LineNumberingRule;
			}
			set {
				this.printSettings.LineNumberingRule = value;
				DoPropertyChanged("LineNumberingRule", value);
			}
		}

		public int LineNumberingStartAt {
			get {
				return this.printSettings.LineNumberingStartAt;
			}
			set {
				this.printSettings.LineNumberingStartAt = value;
				DoPropertyChanged("LineNumberingStartAt", value);
			}
		}

		public float LineNumberingFromText {
			get {
				return this.printSettings.LineNumberingFromText;
			}
			set {
				this.printSettings.LineNumberingFromText = value;
				DoPropertyChanged("LineNumberingFromText", value);
			}
		}

		public int LineNumberingCountBy {
			get {
				return this.printSettings.LineNumberingCountBy;
			}
			set {
				this.printSettings.LineNumberingCountBy = value;
				DoPropertyChanged("LineNumberingCountBy", value);
			}
		}

		public bool LineNumberingActive {
			get {
				return this.printSettings.LineNumberingActive;
			}
			set {
				this.printSettings.LineNumberingActive = value;
				DoPropertyChanged("LineNumberingActive", value);
			}
		}

		/// <summary>
		/// The list is rebuilt on every read, so the Print to File check always reflects
		/// PrintToFile at the time of the call.
		/// </summary>
		public List<PrinterOptionsItemData> PrinterStaticItems {
			get {
				return this.GetPrinterStaticItems();
			}
		}
		#endregion
		#region Struct and Data Content

		/// <summary>
		/// Replaces the whole settings object without raising PropertyChanged, so listeners are not
		/// told of the change by this call.
		/// </summary>
		public void UpdatePrintSettings(PrintSetup.PrintSettings printSettings)
		{
			this.printSettings = printSettings;
		}

		/// <summary>
		/// Raises a "RefreshActivePrinter" notification with a null value; no setting changes.
		/// </summary>
		public void RefreshActivePrinter()
		{
			DoPropertyChanged("RefreshActivePrinter", null);
		}

		/// <summary>
		/// Entry for the pages-per-sheet list; Tag holds the page count (1, 2, 4, 6, 8 or 16).
		/// </summary>
		public struct PagesPerSheetItemData
        {
			public string Text;
			public Image Image;
			public string Status;
			public int Tag;
			public bool StatusVisible;
		}

		/// <summary>
		/// Margins list entry. Tag is 1 to 5 for the presets, 0 for a custom mirrored entry, 6 for
		/// a custom entry and 100 for the Custom Margins... command.
		/// </summary>
		public struct PaperMarginsItemData
        {
			public string Text;
			public Image Image;
			public string Status;
			public int Tag;
			public bool StatusVisible;
		}

		/// <summary>
		/// Tag is an object because it carries either the System.Drawing.Printing.PaperSize behind
		/// the entry or the int 0 for the More Paper Sizes... command.
		/// </summary>
		public struct PaperSizesItemData
        {
			public string Text;
			public Image Image;
			public string Status;
			public object Tag;
			public bool StatusVisible;
		}

		/// <summary>
		/// Tag is 1 for one sided and 2 for manual both sides; Enabled lets the both-sides entry be
		/// greyed out.
		/// </summary>
		public struct PrintBothSidesItemData
        {
			public string Text;
			public Image Image;
			public string Status;
			public int Tag;
			public bool Enabled;
		}

		/// <summary>
		/// Tag 1 is collated and Tag 2 is uncollated.
		/// </summary>
		public struct PrintCollatedItemData
        {
			public string Text;
			public Image Image;
			public string Status;
			public int Tag;
		}

		/// <summary>
		/// Tag 1 is portrait and Tag 2 is landscape.
		/// </summary>
		public struct OrientationItemData
        {
			public string Text;
			public string Status;
			public Image Image;
			public int Tag;
		}

		/// <summary>
		/// Summary of the current print range: its title, its icon and the descriptive text from
		/// GetPrintSettingsState.
		/// </summary>
		public struct PrintRangeItemData
        {
			public string Range;
			public Image Image;
			public string Pages;
		}

		/// <summary>
		/// Check-box entry; tags 4 to 6 continue after the 0 to 3 used by the range entries.
		/// </summary>
		public struct PrintSettingsCheckItemData
        {
			public string ItemText;
			public int Tag;
			public bool Checked;
		}

		/// <summary>
		/// Range entry; its Tag of 0 to 3 is also the value PrintSettingsIndex accepts.
		/// </summary>
		public struct PrintSettingsImageItemData
        {
			public string ItemText;
			public string StatusText;
			public Image Image;
			public int Tag;
			public bool Enabled;
		}

		/// <summary>
		/// Printer options entry. IsCheckButton marks the entry that toggles, and Checked is set
		/// from PrintToFile for the Print to File entry.
		/// </summary>
		public struct PrinterOptionsItemData
        {
			public string ItemText;
			public int Tag;
			public bool IsCheckButton;
			public bool Checked;
		}

		private int numberOfCopies = 1;

		/// <summary>
		/// Cached lists stay null until their Get method first runs. That method then creates the
		/// list, clears and rebuilds it when refresh is true, and otherwise returns the same
		/// instance.
		/// </summary>
		private List<PrintSettingsImageItemData> printSettingsImageItems = null;
		private List<PrintSettingsCheckItemData> printSettingsCheckItems = null;
		private List<PrinterOptionsItemData> printerOptionsItems = null;
		private List<PrintBothSidesItemData> printBothSidesItems = null;
		private List<PrintCollatedItemData> printCollatedItems = null;
		private List<OrientationItemData> printOrientationItems = null;
		private List<PaperSizesItemData> printPaperSizesItems = null;
		private List<PaperMarginsItemData> printMarginsItems = null;
		private List<PagesPerSheetItemData> printPagesPerSheetItems = null;

		//PrintPreview
		private int viewRowsCount = 0;
		private int viewColumnsCount = 0;

		#endregion

		/// <summary>
		/// Builds the four print range entries on refresh, then on every call updates the status
		/// and Enabled flag of the first three. A call with refresh false before any refresh leaves
		/// the list empty, and indexing it throws, so the first call must refresh. Entry 1's status
		/// is computed with updatePrintRange true, which can move PrintRange from selection to all
		/// document when nothing is selected.
		/// </summary>
		public List<PrintSettingsImageItemData> GetPrintSettingsImageItems(bool refresh)
		{
			if (this.printSettingsImageItems == null)
				this.printSettingsImageItems = new List<PrintSettingsImageItemData>();
			else if (refresh)
				this.printSettingsImageItems.Clear();

			PrintSettingsImageItemData data;
			if (refresh) {
				// One struct instance is reused for all four entries. List.Add stores a copy of
				// it, so later edits to data do not touch entries already added.
				data = new PrintSettingsImageItemData();
				
				data.ItemText = "Print All Pages";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printAllPages;
				data.Tag = 0;
				data.StatusText = string.Empty;
				this.printSettingsImageItems.Add(data);

				data.ItemText = "Print Selection";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printSelection;
				data.Tag = 1;
				data.StatusText = string.Empty;
				this.printSettingsImageItems.Add(data);

				data.ItemText = "Print Current Page";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printCurrentPage;
				data.Tag = 2;
				data.StatusText = string.Empty;
				this.printSettingsImageItems.Add(data);

				data.ItemText = "Print Custom Range";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printCustomRange;
				data.Tag = 3;
				data.StatusText = "Enter specific pages or sections to print";
				// Only the custom range entry gets Enabled here; the other three start disabled
				// and are enabled below on every call.
				data.Enabled = true;
				this.printSettingsImageItems.Add(data);
			}

			// List entries are structs, so each one is read out, changed and written back;
			// assigning to a field of the indexer result directly would not compile.
			data = this.printSettingsImageItems[0];
			data.StatusText = this.GetPrintSettingsState(0, true);
			data.Enabled = true;
			this.printSettingsImageItems[0] = data;

			data = this.printSettingsImageItems[1];
			data.StatusText = this.GetPrintSettingsState(1, true);
			// The selection entry is usable only when PrintSetup reports a selected object. The
			// custom range entry keeps the status and Enabled flag set at refresh.
			data.Enabled = PrintSetup.HasSelectedObject;
			this.printSettingsImageItems[1] = data;

			data = this.printSettingsImageItems[2];
			data.StatusText = this.GetPrintSettingsState(2, true);
			data.Enabled = true;
			this.printSettingsImageItems[2] = data;


			return this.printSettingsImageItems;
		}

		/// <summary>
		/// Builds the one-sided and manual both-sides entries on refresh, then on each call
		/// re-evaluates whether the both-sides entry is enabled. As with the range list, the first
		/// call must pass refresh true, or indexing entry 1 throws.
		/// </summary>
		public List<PrintBothSidesItemData> GetPrintBothSidesImageItems(bool refresh)
		{
			if (this.printBothSidesItems == null)
				this.printBothSidesItems = new List<PrintBothSidesItemData>();
			else if (refresh)
				this.printBothSidesItems.Clear();

			PrintBothSidesItemData data;

			if (refresh) {
				data = new PrintBothSidesItemData();
				data.Text = "Print One Sided";
				data.Status = "Only print on one side of the page";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printOneSide;
				data.Tag = 1;
				data.Enabled = true;
				this.printBothSidesItems.Add(data);

				data.Text = "Manually Print on Both Sides";
				data.Status = "Reload paper when prompted to print the second side";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printBothSides;
				data.Tag = 2;
				data.Enabled = true;
				this.printBothSidesItems.Add(data);
			}

			// When the range is selection or current page, the both-sides entry is disabled and
			// PrintBothSides is forced off, which raises PropertyChanged. Any other range
			// re-enables the entry without changing PrintBothSides.
			data = this.printBothSidesItems[1];
			if (this.printSettings.PrintRange == Microsoft.Office.Interop.Word.WdPrintOutRange.wdPrintSelection
				|| this.printSettings.PrintRange == Microsoft.Office.Interop.Word.WdPrintOutRange.wdPrintCurrentPage) 
			{
				data.Enabled = false;
				this.PrintBothSides = false;
			}
			else {
				data.Enabled = true;
			}
			this.printBothSidesItems[1] = data;

			return this.printBothSidesItems;
		}

		/// <summary>
		/// Builds three check entries for markup, odd-only and even-only printing on refresh, and
		/// sets Checked from the current settings on every call. It needs an earlier refresh call
		/// for the same reason as the range list.
		/// </summary>
		public List<PrintSettingsCheckItemData> GetPrintSettingsCheckItems(bool refresh)
		{
			if (this.printSettingsCheckItems == null)
				this.printSettingsCheckItems = new List<PrintSettingsCheckItemData>();
			else if (refresh)
				this.printSettingsCheckItems.Clear();

			PrintSettingsCheckItemData data;

			if (refresh) {
				data = new PrintSettingsCheckItemData();
				data.ItemText = "Print Markup";
				data.Tag = 4;
				this.printSettingsCheckItems.Add(data);

				data.ItemText = "Only Print Odd Pages";
				data.Tag = 5;
				this.printSettingsCheckItems.Add(data);

				data.ItemText = "Only Print Even Pages";
				data.Tag = 6;
				this.printSettingsCheckItems.Add(data);
			}

			// Odd and even both come from the single PagesType value, so at most one of those two
			// entries is checked at a time.
			data = this.printSettingsCheckItems[0];
			data.Checked = this.GetPrintSettingsCheckState(0);
			this.printSettingsCheckItems[0] = data;

			data = this.printSettingsCheckItems[1];
			data.Checked = this.GetPrintSettingsCheckState(1);
			this.printSettingsCheckItems[1] = data;

			data = this.printSettingsCheckItems[2];
			data.Checked = this.GetPrintSettingsCheckState(2);
			this.printSettingsCheckItems[2] = data;


			return this.printSettingsCheckItems;
		}

		/// <summary>
		/// Static two-entry list whose order matches PrintCollatedIndex. With refresh false it
		/// returns the cached list, which is empty if it was never refreshed.
		/// </summary>
		public List<PrintCollatedItemData> GetPrintCollatedItems(bool refresh)
		{
			if (this.printCollatedItems == null)
				this.printCollatedItems = new List<PrintCollatedItemData>();
			else if (refresh)
				this.printCollatedItems.Clear();

			if (refresh) {
				PrintCollatedItemData data = new PrintCollatedItemData();

				data.Text = "Collated";
				data.Status = "1,2,3   1,2,3   1,2,3";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printCollated;
				data.Tag = 1;
				this.printCollatedItems.Add(data);

				data.Text = "Uncollated";
				data.Status = "1,1,1   2,2,2   3,3,3";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printUncollated;
				data.Tag = 2;
				this.printCollatedItems.Add(data);
			}

			return this.printCollatedItems;
		}

		/// <summary>
		/// Static portrait and landscape entries, ordered to match DocumentOrientationIndex;
		/// nothing in them depends on the current settings.
		/// </summary>
		public List<OrientationItemData> GetOrientationItems(bool refresh)
		{
			if (this.printOrientationItems == null)
				this.printOrientationItems = new List<OrientationItemData>();
			else if (refresh)
				this.printOrientationItems.Clear();

			if (refresh) {
				OrientationItemData data = new OrientationItemData();

				data.Text = "Portrait Orientation";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printPortait;
				data.Tag = 1;
				this.printOrientationItems.Add(data);

				data.Text = "Landscape Orientation";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printLandscape;
				data.Tag = 2;
				this.printOrientationItems.Add(data);
			}

			return this.printOrientationItems;
		}

		/// <summary>
		/// Lists the active printer's paper sizes that pass PrintSetup.FitsWordPage and reports the
		/// entry matching the document's page in selectedItemIndex. The index stays -1 when refresh
		/// is false. It also stays -1 when there is no active printer, and then the list holds only
		/// the More Paper Sizes... command.
		/// </summary>
		public List<PaperSizesItemData> GetPaperSizesItems(bool refresh, out int selectedItemIndex)
		{
			selectedItemIndex = -1;

			if (this.printPaperSizesItems == null)
				this.printPaperSizesItems = new List<PaperSizesItemData>();
			else if (refresh)
				this.printPaperSizesItems.Clear();

			if (refresh)
			 {
				PaperSizesItemData data = new PaperSizesItemData();

				if (this.ActivePrinter != null)
				{
					SizeF wordPageSize;

					// The document size is read width first in portrait and with width and height
					// swapped otherwise. For example, a stored 8.5 by 11 in landscape becomes 11
					// by 8.5 before it is named.
					if (this.DocumentOrientation == Microsoft.Office.Interop.Word.WdOrientation.wdOrientPortrait)
						wordPageSize = new SizeF(this.printSettings.DocumentSize.Width, this.printSettings.DocumentSize.Height);
					else
						wordPageSize = new SizeF(this.printSettings.DocumentSize.Height, this.printSettings.DocumentSize.Width);

					// The name GetPageSizeName gives this page size is compared with each printer
					// paper name below to find the selected entry.
					string sizeName = PrintSetup.GetPageSizeName(this.ActivePrinter, wordPageSize);

					bool selectedPaperSizeFound = false;

					foreach (System.Drawing.Printing.PaperSize paperSize in this.ActivePrinter.PaperSizes)
					{
						// Sizes rejected by FitsWordPage are skipped entirely, so they can never
						// become the selected entry.
						if (!PrintSetup.FitsWordPage(paperSize, this.IsMetric())) continue;

						data.Text = paperSize.PaperName;
						data.StatusVisible = true;
						// The status divides the PaperSize width and height by 100, followed by
						// the unit chosen by IsMetric; for example, 850 by 1100 is shown as 8.5 by
						// 11.
						if (this.IsMetric())
							data.Status = (paperSize.Width / 100f).ToString() + "cm x " + (paperSize.Height / 100f).ToString() + "cm";
						else
							data.Status = (paperSize.Width / 100f).ToString() + "\" x " + (paperSize.Height / 100f).ToString() + "\"";
						data.Image = PrintSetup.GetImageForPageName(paperSize.PaperName);
						data.Tag = paperSize;
						this.printPaperSizesItems.Add(data);

						// If several paper names equal sizeName, the last one added wins the
						// selection.
						if (data.Text == sizeName)
						{
							selectedPaperSizeFound = true;
							selectedItemIndex = this.printPaperSizesItems.Count - 1;
						}
					}

					// Fix selected paper size check when displaying print options dialog
					if (!selectedPaperSizeFound) {
						// When no printer size matches, a Custom Page Size entry is appended and
						// selected. Its size is the document size scaled by 100 and truncated to
						// int, so 8.27 becomes 827.
						System.Drawing.Printing.PaperSize ps = new System.Drawing.Printing.PaperSize();
						ps.PaperName = "Custom Page Size";
						ps.Width = (int)(wordPageSize.Width * 100f);
						ps.Height = (int)(wordPageSize.Height * 100f);

						data.Text = ps.PaperName;
						data.StatusVisible = true;
						if (this.IsMetric())
							data.Status = (ps.Width / 100f).ToString() + "cm x " + (ps.Height / 100f).ToString() + "cm";
						else
							data.Status = (ps.Width / 100f).ToString() + "\" x " + (ps.Height / 100f).ToString() + "\"";
						data.Image = PrintSetup.GetImageForPageName(ps.PaperName);
						data.Tag = ps;
						this.printPaperSizesItems.Add(data);
						selectedItemIndex = this.printPaperSizesItems.Count - 1;
					}
				}

				// The More Paper Sizes... command always ends the list, with Tag 0 so callers can
				// tell it apart from a PaperSize tag.
				data.Text = "More Paper Sizes...";
				data.Status = "";
				data.StatusVisible = false;
				data.Tag = 0;
				this.printPaperSizesItems.Add(data);
			}

			return this.printPaperSizesItems;
		}

		/// <summary>
		/// Builds five preset margin entries and selects one when its name equals GetMarginsName of
		/// the document margins and the mirror flag fits. The four plain presets qualify only when
		/// mirroring is off, and Mirrored only when it is on. If nothing is selected, a custom
		/// entry is added and selected, and the Custom Margins... command always ends the list.
		/// </summary>
		public List<PaperMarginsItemData> GetMarginsItems(bool refresh, out int selectedItemIndex)
		{
			selectedItemIndex = -1;

			if (this.printMarginsItems == null)
				this.printMarginsItems = new List<PaperMarginsItemData>();
			else if (refresh)
				this.printMarginsItems.Clear();

			if (refresh) {
				PaperMarginsItemData data = new PaperMarginsItemData();

				bool mirrorMargins = this.MirrorMargins;
				RectangleF docMargins = this.DocumentMargins;
				string m = PrintSetup.GetMarginsName(docMargins);
				bool selectedItemFound = false;

				data.Text = "Normal";
				if (this.IsMetric())
					data.Status = "Left: 3cm Top: 2cm Right: 1.5cm Bottom: 2cm";
				else
					data.Status = "Left: 1\" Top: 1\" Right: 1\" Bottom: 1\"";
				data.StatusVisible = true;
				data.Image = PrintSetup.GetImageForMarginsName(data.Text);
				data.Tag = 1;
				this.printMarginsItems.Add(data);
				if (data.Text == m) {
					if (!mirrorMargins) {
						selectedItemIndex = this.printMarginsItems.Count - 1;
						selectedItemFound = true;
					}
				}

				data.Text = "Narrow";
				if (this.IsMetric())
					data.Status = "Left: 1.27cm Top: 1.27cm Right: 1.27cm Bottom: 1.27cm";
				else
                    data.Status = "Left: 0.5\" Top: 0.5\" Right: 0.5\" Bottom: 0.5\"";
				data.StatusVisible = true;
				data.Image = PrintSetup.GetImageForMarginsName(data.Text);
				data.Tag = 2;
				this.printMarginsItems.Add(data);
				if (data.Text == m) {
					if (!mirrorMargins) {
						selectedItemIndex = this.printMarginsItems.Count - 1;
						selectedItemFound = true;
					}
				}

				data.Text = "Moderate";
				if (this.IsMetric())
					data.Status = "Left: 1.91cm Top: 2.54cm Right: 1.91cm Bottom: 2.54cm";
				else
					data.Status = "Left: 0.75\" Top: 1\" Right: 0.75\" Bottom: 1\"";
				data.StatusVisible = true;
				data.Image = PrintSetup.GetImageForMarginsName(data.Text);
				data.Tag = 3;
				this.printMarginsItems.Add(data);
				if (data.Text == m) {
					if (!mirrorMargins) {
						selectedItemIndex = this.printMarginsItems.Count - 1;
						selectedItemFound = true;
					}
				}

				data.Text = "Wide";
				if (this.IsMetric())
					data.Status = "Left: 5.08cm Top: 2.54cm Right: 5.08cm Bottom: 2.54cm";
				else
					data.Status = "Left: 2\" Top: 1\" Right: 2\" Bottom: 1\"";
				data.StatusVisible = true;
				data.Image = PrintSetup.GetImageForMarginsName(data.Text);
				data.Tag = 4;
				this.printMarginsItems.Add(data);
				if (data.Text == m) {
					if (!mirrorMargins) {
						selectedItemIndex = this.printMarginsItems.Count - 1;
						selectedItemFound = true;
					}
				}

				data.Text = "Mirrored";
				if (this.IsMetric())
					data.Status = "Inside: 3.18cm Top: 2.54cm Outside: 2.54cm Bottom: 2.54cm";
				else
					data.Status = "Inside: 1.25\" Top: 1\" Outside: 1\" Bottom: 1\"";
				data.StatusVisible = true;
				data.Image = PrintSetup.GetImageForMarginsName(data.Text);
				data.Tag = 5;
				this.printMarginsItems.Add(data);
				if (data.Text == m) {
					if (mirrorMargins) {
						selectedItemIndex = this.printMarginsItems.Count - 1;
						selectedItemFound = true;
					}
				}

				// With no preset match and mirroring on, a mirrored custom entry with Tag 0 is
				// inserted at the front, shifting the presets down, and index 0 is selected. With
				// mirroring off, a Custom entry with Tag 6 is appended instead. For example,
				// unmatched margins with mirroring off give Normal, Narrow, Moderate, Wide,
				// Mirrored, Custom, Custom Margins... with index 5 selected.
				if (!selectedItemFound) {
					if (mirrorMargins) {
						data.Text = "Mirrored";
						if (this.IsMetric()) {
							// Custom status text prints the rectangle values as they are, followed
							// by the unit suffix, with no conversion.
							data.Status = "Inside: " + docMargins.Left.ToString() + "cm" 
								+ " Top: " + docMargins.Top.ToString() + "cm"
								+ " Outside: " + docMargins.Right.ToString() + "cm"
								+ " Bottom: " + docMargins.Bottom.ToString() + "cm";
						}
						else {
							data.Status = "Inside: " + docMargins.Left.ToString() + "\"" 
								+ " Top: " + docMargins.Top.ToString() + "\""
								+ " Outside: " + docMargins.Right.ToString() + "\""
								+ " Bottom: " + docMargins.Bottom.ToString() + "\"";
						}
						data.StatusVisible = true;
						data.Image = PrintSetup.GetImageForMarginsName("Custom");
						data.Tag = 0;
						this.printMarginsItems.Insert(0, data);
						selectedItemIndex = 0;
					}
					else {
						data.Text = "Custom";
						if (this.IsMetric()) {
							data.Status = "Left: " + docMargins.Left.ToString() + "cm"
								+ " Top: " + docMargins.Top.ToString() + "cm"
								+ " Right: " + docMargins.Right.ToString() + "cm"
								+ " Bottom: " + docMargins.Bottom.ToString() + "cm";
						}
						else {
							data.Status = "Left: " + docMargins.Left.ToString() + "\""
								+ " Top: " + docMargins.Top.ToString() + "\""
								+ " Right: " + docMargins.Right.ToString() + "\""
								+ " Bottom: " + docMargins.Bottom.ToString() + "\"";
						}
						data.StatusVisible = true;
						data.Image = PrintSetup.GetImageForMarginsName(data.Text);
						data.Tag = 6;
						this.printMarginsItems.Add(data);
						selectedItemIndex = this.printMarginsItems.Count - 1;
					}
				}

				data.Text = "Custom Margins...";
				data.Status = "";
				data.StatusVisible = false;
				data.Tag = 100;
				this.printMarginsItems.Add(data);
			}

			return this.printMarginsItems;
		}

		/// <summary>
		/// Builds the six pages-per-sheet entries with Tag equal to the page count.
		/// selectedItemIndex is always left at -1; the matching position is the one
		/// PagesPerSheetIndex computes.
		/// </summary>
		public List<PagesPerSheetItemData> GetPagesPerSheetItems(bool refresh, out int selectedItemIndex)
		{
			selectedItemIndex = -1;

			if (this.printPagesPerSheetItems == null)
				this.printPagesPerSheetItems = new List<PagesPerSheetItemData>();
			else if (refresh)
				this.printPagesPerSheetItems.Clear();

			if (refresh) {
				PagesPerSheetItemData data = new PagesPerSheetItemData();

				data.Text = "1 Page Per Sheet";
				data.StatusVisible = false;
				data.Image = BriraLin.WordAddIn.Properties.Resources.print1PagesPerSheet;
				data.Tag = 1;
				this.printPagesPerSheetItems.Add(data);

				data.Text = "2 Pages Per Sheet";
				data.StatusVisible = false;
				data.Image = BriraLin.WordAddIn.Properties.Resources.print2PagesPerSheet;
				data.Tag = 2;
				this.printPagesPerSheetItems.Add(data);

				data.Text = "4 Pages Per Sheet";
				data.StatusVisible = false;
				data.Image = BriraLin.WordAddIn.Properties.Resources.print4PagesPerSheet;
				data.Tag = 4;
				this.printPagesPerSheetItems.Add(data);

				data.Text = "6 Pages Per Sheet";
				data.StatusVisible = false;
				data.Image = BriraLin.WordAddIn.Properties.Resources.print6PagesPerSheet;
				data.Tag = 6;
				this.printPagesPerSheetItems.Add(data);

				data.Text = "8 Pages Per Sheet";
				data.StatusVisible = false;
				data.Image = BriraLin.WordAddIn.Properties.Resources.print8PagesPerSheet;
				data.Tag = 8;
				this.printPagesPerSheetItems.Add(data);

				data.Text = "16 Pages Per Sheet";
				data.StatusVisible = false;
				data.Image = BriraLin.WordAddIn.Properties.Resources.print16PagesPerSheet;
				data.Tag = 16;
				this.printPagesPerSheetItems.Add(data);
			}

			return this.printPagesPerSheetItems;
		}

		/// <summary>
		/// Summarises the current range. It passes updatePrintRange false, so unlike the list
		/// builder it never changes PrintRange. Any range other than the first three, including a
		/// range of pages, is shown as a custom range.
		/// </summary>
		public PrintRangeItemData GetPrintRangeState()
		{
			PrintRangeItemData data = new PrintRangeItemData();

			switch (this.printSettings.PrintRange) {
				case Microsoft.Office.Interop.Word.WdPrintOutRange.wdPrintAllDocument:
					data.Range = "Print All Pages";
					data.Image = BriraLin.WordAddIn.Properties.Resources.printAllPages;
					data.Pages = this.GetPrintSettingsState(0, false);
					break;
				case Microsoft.Office.Interop.Word.WdPrintOutRange.wdPrintSelection:
					data.Range = "Print Selection";
					data.Image = BriraLin.WordAddIn.Properties.Resources.printSelection;
					data.Pages = this.GetPrintSettingsState(1, false);
					break;
				case Microsoft.Office.Interop.Word.WdPrintOutRange.wdPrintCurrentPage:
					data.Range = "Print Current Page";
					data.Image = BriraLin.WordAddIn.Properties.Resources.printCurrentPage;
					data.Pages = this.GetPrintSettingsState(2, false);
					break;
				default:
					data.Range = "Print Custom Range";
					data.Image = BriraLin.WordAddIn.Properties.Resources.printCustomRange;
					data.Pages = this.GetPrintSettingsState(3, false);
					break;
			}

			return data;
		}

		/// <summary>
		/// Picks the text, icon and status that match PrintBothSides; Tag and Enabled stay at their
		/// defaults.
		/// </summary>
		public PrintBothSidesItemData GetPrintBothSidesState()
		{
			PrintBothSidesItemData data = new PrintBothSidesItemData();

			if (this.printSettings.PrintBothSides)
            {
				data.Text = "Manually Print on Both Sides";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printBothSides;
				data.Status = "Reload paper when prompted to print the second side";
			}
			else
            {
				data.Text = "Print One Sided";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printOneSide;
				data.Status = "Only print on one side of the page";
			}

			return data;
		}

		public PrintCollatedItemData GetPrintCollatedState()
		{
			PrintCollatedItemData data = new PrintCollatedItemData();

			if (this.printSettings.PrintCollated)
            {
				data.Text = "Collated";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printCollated;
				data.Status = "1,2,3   1,2,3   1,2,3";
			}
			else {
				data.Text = "Uncollated";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printUncollated;
				data.Status = "1,1,1   2,2,2   3,3,3";
			}

			return data;
		}

		public OrientationItemData GetOrientationState()
		{
			OrientationItemData data = new OrientationItemData();

			if (this.printSettings.Orientation == Microsoft.Office.Interop.Word.WdOrientation.wdOrientPortrait)
            {
				data.Text = "Portrait Orientation";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printPortait;
			}
			else {
				data.Text = "Landscape Orientation";
				data.Image = BriraLin.WordAddIn.Properties.Resources.printLandscape;
			}

			return data;
		}

		/// <summary>
		/// Names the document's current page size against the active printer, swapping width and
		/// height for landscape as the list builder does; with no printer the name stays empty. The
		/// status shows DocumentSize as stored, without that swap.
		/// </summary>
		public PaperSizesItemData GetPaperSizesState()
		{
			string sizeName = string.Empty;
			PaperSizesItemData data = new PaperSizesItemData();

			string pagerName = (this.ActivePrinter == null) ? string.Empty : this.ActivePrinter.Name;
			SizeF curSize = SizeF.Empty;

			if (this.ActivePrinter != null) {
                if (this.DocumentOrientation == Microsoft.Office.Interop.Word.WdOrientation.wdOrientPortrait)
					curSize = new SizeF(this.printSettings.DocumentSize.Width, this.printSettings.DocumentSize.Height);
				else
					curSize = new SizeF(this.printSettings.DocumentSize.Height, this.printSettings.DocumentSize.Width);

				sizeName = PrintSetup.GetPageSizeName(this.ActivePrinter, curSize);
			}

			data.Text = sizeName;
			data.Image = PrintSetup.GetImageForPageName(sizeName);

			if (this.IsMetric())
				data.Status = this.DocumentSize.Width.ToString() + "cm x " + this.DocumentSize.Height.ToString() + "cm";
			else
				data.Status = this.DocumentSize.Width.ToString() + "\" x " + this.DocumentSize.Height.ToString() + "\"";

			return data;
		}

		/// <summary>
		/// With mirroring on, the title is always Mirrored Margins, using the preset image only
		/// when the name is Mirrored and the custom image otherwise. With mirroring off, the title
		/// is Custom Margins when the name is Mirrored, and otherwise the preset name plus Margins.
		/// The status labels the sides Inside and Outside when mirroring, and Left and Right
		/// otherwise.
		/// </summary>
		public PaperMarginsItemData GetPaperMarginsState()
		{
			PaperMarginsItemData data = new PaperMarginsItemData();

			string marginsName = PrintSetup.GetMarginsName(this.DocumentMargins);

			if (this.printSettings.MirrorMargins) {
				if (marginsName == "Mirrored") {
					data.Text = marginsName + " Margins";
					data.Image = PrintSetup.GetImageForMarginsName(marginsName);
				}
				else {
					data.Text = "Mirrored Margins";
					data.Image = PrintSetup.GetImageForMarginsName("Custom");
				}
				if (this.IsMetric())
					data.Status = "Inside: " + this.DocumentMargins.Left.ToString() + "cm    Outside:" 
						+ this.DocumentMargins.Right.ToString() + "cm";
				else
					data.Status = "Inside: " + this.DocumentMargins.Left.ToString() + "\"    Outside:"
						+ this.DocumentMargins.Right.ToString() + "\"";
			}
			else {
				if (marginsName == "Mirrored") {
					data.Text = "Custom Margins";
					data.Image = PrintSetup.GetImageForMarginsName("Custom");
				}
				else {
					data.Text = marginsName + " Margins";
					data.Image = PrintSetup.GetImageForMarginsName(marginsName);
				}

				if (this.IsMetric())
					data.Status = "Left: " + this.DocumentMargins.Left.ToString() + "cm    Right:"
						+ this.DocumentMargins.Right.ToString() + "cm";
				else
					data.Status = "Left: " + this.DocumentMargins.Left.ToString() + "\"    Right:"
						+ this.DocumentMargins.Right.ToString() + "\"";
			}

			return data;
		}

		/// <summary>
		/// Counts pages from the zoom grid the same way PagesPerSheetIndex does; a count with no
		/// entry, such as 3 or 9, returns an item whose Text and Image are null.
		/// </summary>
		public PagesPerSheetItemData GetPagesPerSheetState()
		{
			PagesPerSheetItemData data = new PagesPerSheetItemData();

			int pagesCount = this.PrintZoomRow * this.PrintZoomColumn;
			if (pagesCount == 0) pagesCount = 1;

            if (pagesCount == 1)
            {
				data.Text = "1 Page Per Sheet";
				data.Image = BriraLin.WordAddIn.Properties.Resources.print1PagesPerSheet;
			}
            else if (pagesCount == 2)
            {
				data.Text = "2 Pages Per Sheet";
				data.Image = BriraLin.WordAddIn.Properties.Resources.print2PagesPerSheet;
			}
            else if (pagesCount == 4)
            {
				data.Text = "4 Pages Per Sheet";
				data.Image = BriraLin.WordAddIn.Properties.Resources.print4PagesPerSheet;
			}
            else if (pagesCount == 6)
            {
				data.Text = "6 Pages Per Sheet";
				data.Image = BriraLin.WordAddIn.Properties.Resources.print6PagesPerSheet;
			}
            else if (pagesCount == 8)
            {
				data.Text = "8 Pages Per Sheet";
				data.Image = BriraLin.WordAddIn.Properties.Resources.print8PagesPerSheet;
			}
            else if (pagesCount == 16)
            {
				data.Text = "16 Pages Per Sheet";
				data.Image = BriraLin.WordAddIn.Properties.Resources.print16PagesPerSheet;
			}

			return data;
		}

		/// <summary>
		/// Chooses cm or inch labels from the current culture's region, building a new RegionInfo
		/// on every call.
		/// </summary>
		private bool IsMetric() {
			RegionInfo r = new RegionInfo(CultureInfo.CurrentCulture.LCID);
			return r.IsMetric;
		}

		#region Printer Options

		/// <summary>
		/// Rebuilds the three printer option entries, tagged 1 to 3, on every call; only Print to
		/// File is a check button, and its Checked flag reflects PrintToFile.
		/// </summary>
		private List<PrinterOptionsItemData> GetPrinterStaticItems()
		{
			if (this.printerOptionsItems == null)
				this.printerOptionsItems = new List<PrinterOptionsItemData>();
			else
				this.printerOptionsItems.Clear();

			PrinterOptionsItemData data = new PrinterOptionsItemData();

			data.ItemText = "Add Printer...";
			data.Tag = 1;
			data.IsCheckButton = false;
			this.printerOptionsItems.Add(data);

			data.ItemText = "Print to File";
			data.Tag = 2;
			data.IsCheckButton = true;
			data.Checked = this.PrintToFile;
			this.printerOptionsItems.Add(data);

			data.ItemText = "Printer Options...";
			data.Tag = 3;
			data.IsCheckButton = false;
			this.printerOptionsItems.Add(data);

			return this.printerOptionsItems;
		}

		#endregion

		/// <summary>
		/// Returns the status line for a range entry. For entries 0 to 2 the wording depends on
		/// PagesType; index 3 and any other value get the custom range prompt.
		/// </summary>
		private string GetPrintSettingsState(int itemIndex, bool updatePrintRange)
		{
			switch (itemIndex) {
				case 0:
					if (this.printSettings.PagesType == Microsoft.Office.Interop.Word.WdPrintOutPages.wdPrintOddPagesOnly)
						return "Entire document: odd pages only";
					else if (this.printSettings.PagesType == Microsoft.Office.Interop.Word.WdPrintOutPages.wdPrintEvenPagesOnly)
						return "Entire document: even pages only";
					else
						return "Print the entire document";

				case 1:
					// Only the list builder asks for this: if nothing is selected while the range
					// is selection, the range falls back to all document. The field is written
					// directly and the event raised here, with the same effect as the PrintRange
					// setter.
					if (updatePrintRange) {
						if (!PrintSetup.HasSelectedObject && this.printSettings.PrintRange == Microsoft.Office.Interop.Word.WdPrintOutRange.wdPrintSelection) {
							this.printSettings.PrintRange = Microsoft.Office.Interop.Word.WdPrintOutRange.wdPrintAllDocument;
							this.DoPropertyChanged("PrintRange", WdPrintOutRange.wdPrintAllDocument);
						}
					}
					if (this.printSettings.PagesType == Microsoft.Office.Interop.Word.WdPrintOutPages.wdPrintOddPagesOnly)
						return "Only odd pages from selected content will be print";
					else if (this.printSettings.PagesType == Microsoft.Office.Interop.Word.WdPrintOutPages.wdPrintEvenPagesOnly)
						return "Only even pages from selected content will be print";
					else
						return "Only print the selected content";

				case 2:
					if (this.printSettings.PagesType == Microsoft.Office.Interop.Word.WdPrintOutPages.wdPrintOddPagesOnly)
						return "Only the current odd page will be print";
					else if (this.printSettings.PagesType == Microsoft.Office.Interop.Word.WdPrintOutPages.wdPrintEvenPagesOnly)
						return "Only the current even page will be print";
					else
						return "Only print the current page";

				default:
					return "Enter specific pages or sections to print";
			}
		}

		/// <summary>
		/// Maps check entry positions to settings. Entry 0 is checked when ItemToPrint is anything
		/// other than document content, 1 for odd pages only and 2 for even pages only; any other
		/// position returns false.
		/// </summary>
		private bool GetPrintSettingsCheckState(int checkIndex)
		{
			switch (checkIndex) {
				case 0:
					return this.printSettings.ItemToPrint != WdPrintOutItem.wdPrintDocumentContent;
				case 1:
					return this.printSettings.PagesType == Microsoft.Office.Interop.Word.WdPrintOutPages.wdPrintOddPagesOnly;
				case 2:
					return this.printSettings.PagesType == Microsoft.Office.Interop.Word.WdPrintOutPages.wdPrintEvenPagesOnly;

				default:
					return false;
			}
		}
	}
}
