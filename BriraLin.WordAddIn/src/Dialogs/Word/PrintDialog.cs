/*
 * Routes every click from the print dialog's buttons through one handler that picks an action from
 * the button's Tag string. Stepper buttons change copies, pages or scale, while dropdown buttons
 * open popup lists built from the model's item lists. Each popup is a DropDownForm kept in a field
 * and created on first use, and its click handler is attached only at that point. The printer and
 * margins lists are rebuilt on every open and the paper-size list when it is empty or
 * printerWasChanged is set; the other lists are built once. After a list is built or reused, its
 * selection, and for some lists its status text and enabled state, is reloaded from the model
 * before ShowPopup.
 */
using ObroVik.WD;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    internal partial class PrintDialog : MyFormBase<PrintModel>, IPrintView
    {
        /// <summary>
        /// Shared Click handler for the dialog's buttons. It reads the tag, then runs the matching
        /// case. Any tag that no case lists, the empty string included, does nothing.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            // Stays empty when the sender is neither a DropdownButton nor a SharpButton, so the
            // switch below matches no case.
            string tag = string.Empty;

            if (sender is DropdownButton btn)
            {
                // Dropdown buttons carry their tag as a string and are cast directly, without the
                // null check used for SharpButton below.
                tag = (string)btn.Tag;
            }

            if (sender is SharpButton btn2)
            {
                // A SharpButton with no Tag yields the empty string, which matches no case.
                tag = (btn2.Tag is null) ? "" : btn2.Tag.ToString();
            }

            try
            {
                switch (tag)
                {
                    // The six stepper cases act only while IsButtonPressed is true, so a click
                    // that does not leave the button pressed changes nothing. Each casts the
                    // sender to SharpButton, so these tags must belong to SharpButton controls.
                    case "F1L":
                        if (((SharpButton)sender).IsButtonPressed)
                            DecrementCopies();
                        break;
                    case "F2L":
                        if (((SharpButton)sender).IsButtonPressed)
                            IncrementCopies();
                        break;
                    case "F1R":
                        if (((SharpButton)sender).IsButtonPressed)
                            DecrementPages();
                        break;
                    case "F2R":
                        if (((SharpButton)sender).IsButtonPressed)
                            IncrementPages();
                        break;
                    case "F3R":
                        if (((SharpButton)sender).IsButtonPressed)
                            DecrementScale();
                        break;
                    case "F4R":
                        if (((SharpButton)sender).IsButtonPressed)
                            IncrementScale();
                        break;
                    case "F3L":
                        // Refreshes the model's printer data before the rows are built, so the
                        // Name comparison further down uses the current active printer.
                        Model.RefreshActivePrinter();
                        // The popup is created lazily on the first open. Its three handlers are
                        // attached only inside this branch, so reopening never subscribes them
                        // twice.
                        if (dropdownFormPrinters is null)
                        {
                            dropdownFormPrinters = new DropDownForm();
                            dropdownFormPrinters.EnableSelectionHover = true;
                            dropdownFormPrinters.Init(UIContainer);
                            dropdownFormPrinters.ApplyTheme(theme);
                            // The opened and closed handlers are shared by every popup in this
                            // dialog; only the item-click handler differs per list.
                            dropdownFormPrinters.OnPopupOpened += this.DropdownForm_OnPopupOpened;
                            dropdownFormPrinters.OnPopupClosed += this.DropdownForm_OnPopupClosed;
                            dropdownFormPrinters.OnItemClick += this.DropdownFormPrinters_OnItemClick;
                        }

                        // The hourglass stays on while rows are built and is switched off in the
                        // finally block, even if reading the model throws.
                        HourGlass.Enabled = true;
                        DropdownButton btnPrinters = (DropdownButton)sender;
                        try
                        {
                            dropdownFormPrinters.BeginLayout();
                            // The printer list is cleared and refilled on every open, unlike most
                            // other lists, so the rows follow the model's current Printers
                            // collection.
                            dropdownFormPrinters.RemoveAll(true);

                            // Declared outside the loop because the same variable is reused for
                            // the non-check static items appended after the printers.
                            PopupFunctionButton printer = null;
                            for (int idx = 0; idx < Model.Printers.Count; idx++)
                            {
                                var p = Model.Printers[idx];
                                printer = new PopupFunctionButton();
                                printer.ItemText.Text = p.DisplayName;
                                printer.StatusText.Text = p.Status;
                                printer.ImagePictureBox.Image = p.IsFax ? BriraLin.WordAddIn.Properties.Resources.fax : BriraLin.WordAddIn.Properties.Resources.printer;
                                // The row's Tag holds the printer Name rather than its display
                                // text, so the item-click handler can identify the printer.
                                printer.Tag = p.Name;
                                printer.ImagePictureBox.BorderStyle = BorderStyle.None;
                                printer.Init(dropdownFormPrinters, null);
                                printer.ApplyTheme(theme);
                                dropdownFormPrinters.AddItem(printer);
                                // The loop index equals the row index because RemoveAll empties
                                // the list and the printers are added first. For example, if the
                                // active printer is the third entry, row 2 is selected. If there
                                // is no active printer or no name matches, this loop sets no
                                // selection.
                                if (Model.ActivePrinter != null && Model.ActivePrinter.Name == p.Name)
                                    dropdownFormPrinters.SelectedItemIndex = idx;
                            }

                            // Static items are appended after all printer rows. With 4 printers,
                            // the first static item lands at row 4. Each one becomes a check row
                            // or a plain function row according to IsCheckButton.
                            foreach (var item in Model.PrinterStaticItems)
                            {
                                if (item.IsCheckButton)
                                {
                                    var pct = new PopupCheckButton();
                                    pct.ItemText.Text = item.ItemText;
                                    pct.Tag = item.Tag;
                                    pct.Init(dropdownFormPrinters, null);
                                    pct.ApplyTheme(theme);
                                    // The check state is copied from the model item on each
                                    // rebuild, because the row is created new every time.
                                    pct.CheckButton.Checked = item.Checked;
                                    dropdownFormPrinters.AddItem(pct);
                                }
                                else
                                {
                                    printer = new PopupFunctionButton();
                                    printer.ItemText.Text = item.ItemText;
                                    // Static function rows show no status line, unlike printer
                                    // rows, which show the printer status.
                                    printer.StatusText.Visible = false;
                                    printer.Tag = item.Tag;
                                    printer.ImagePictureBox.BorderStyle = BorderStyle.None;
                                    printer.Init(dropdownFormPrinters, null);
                                    printer.ApplyTheme(theme);
                                    dropdownFormPrinters.AddItem(printer);
                                }
                            }
                        }
                        finally
                        {
                            // Layout is ended in finally, passing the pressed button as a Control,
                            // so a failure while adding rows still closes the layout.
                            dropdownFormPrinters.EndLayout((Control)btnPrinters);
                            HourGlass.Enabled = false;
                        }

                        // Shown only after the layout has ended and the hourglass is off.
                        dropdownFormPrinters.ShowPopup(this);

                        break;
                    case "F4L":
                        // The settings list is built once. Later opens skip this block and only
                        // reload selection, status, enabled and check state below.
                        if (dropdownFormSettings is null)
                        {
                            var ddbSettings = (DropdownButton)sender;
                            dropdownFormSettings = new DropDownForm();
                            dropdownFormSettings.EnableSelectionHover = true;
                            dropdownFormSettings.Init(UIContainer);
                            dropdownFormSettings.ApplyTheme(theme);
                            dropdownFormSettings.OnPopupOpened += this.DropdownForm_OnPopupOpened;
                            dropdownFormSettings.OnPopupClosed += this.DropdownForm_OnPopupClosed;
                            dropdownFormSettings.OnItemClick += this.DropdownFormSettings_OnItemClick;

                            HourGlass.Enabled = true;
                            dropdownFormSettings.BeginLayout();
                            try
                            {
                                // The build passes true to the model's item getter, while the
                                // refresh below passes false.
                                foreach (var item in Model.GetPrintSettingsImageItems(true))
                                {
                                    var f = new PopupFunctionButton();
                                    f.ItemText.Text = item.ItemText;
                                    f.StatusText.Text = item.StatusText;
                                    f.ImagePictureBox.Image = item.Image;
                                    f.Tag = item.Tag;
                                    f.ImagePictureBox.BorderStyle = BorderStyle.None;
                                    f.Init(dropdownFormSettings, null);
                                    f.ApplyTheme(theme);
                                    dropdownFormSettings.AddItem(f);
                                }

                                // Check rows are added after all image rows. The refresh loop
                                // relies on this order when it indexes ItemList.
                                foreach (var item in Model.GetPrintSettingsCheckItems(true))
                                {
                                    var f = new PopupCheckButton();
                                    f.ItemText.Text = item.ItemText;
                                    f.Tag = item.Tag;
                                    f.Init(dropdownFormSettings, null);
                                    f.ApplyTheme(theme);
                                    dropdownFormSettings.AddItem(f);
                                }
                            }
                            finally
                            {
                                dropdownFormSettings.EndLayout((Control)ddbSettings);
                                HourGlass.Enabled = false;
                            }
                        }

                        // The selection is read from the model on every open, so a change made
                        // elsewhere is shown the next time the popup opens.
                        dropdownFormSettings.SelectedItemIndex = Model.PrintSettingsIndex;

                        // Assumes the model returns the same number and order of image items as
                        // when the list was built. Row i is updated in place with that item's
                        // status text and enabled flag.
                        var settingsImageItems = Model.GetPrintSettingsImageItems(false);
                        for (int i = 0; i < settingsImageItems.Count; i++)
                        {
                            ((PopupFunctionButton)dropdownFormSettings.ItemList[i]).StatusText.Text = settingsImageItems[i].StatusText;
                            ((PopupItemBase)dropdownFormSettings.ItemList[i]).Enabled = settingsImageItems[i].Enabled;
                        }

                        var settingsCheckItems = Model.GetPrintSettingsCheckItems(false);
                        // Check rows sit after the image rows, so their index is offset by the
                        // image count. For example, with 3 image items, check item 0 is
                        // ItemList[3] and check item 1 is ItemList[4].
                        for (int i = 0; i < settingsCheckItems.Count; i++)
                        {
                            ((PopupCheckButton)dropdownFormSettings.ItemList[i + settingsImageItems.Count]).CheckButton.Checked = settingsCheckItems[i].Checked;
                        }

                        dropdownFormSettings.ShowPopup(this);
                        break;
                    case "F6L":
                        // The two-sided printing list is built once and reused. The button cast is
                        // needed only here, for EndLayout.
                        if (dropdownFormPrintSided is null)
                        {
                            var btnBothSides = (DropdownButton)sender;
                            dropdownFormPrintSided = new DropDownForm();
                            dropdownFormPrintSided.EnableSelectionHover = true;
                            dropdownFormPrintSided.Init(UIContainer);
                            dropdownFormPrintSided.ApplyTheme(theme);
                            dropdownFormPrintSided.OnPopupOpened += this.DropdownForm_OnPopupOpened;
                            dropdownFormPrintSided.OnPopupClosed += this.DropdownForm_OnPopupClosed;
                            // Item clicks on this list go to DropdownFormBothSided_OnItemClick,
                            // while the field is named dropdownFormPrintSided.
                            dropdownFormPrintSided.OnItemClick += this.DropdownFormBothSided_OnItemClick;

                            HourGlass.Enabled = true;
                            dropdownFormPrintSided.BeginLayout();
                            try
                            {
                                foreach (var item in Model.GetPrintBothSidesImageItems(true))
                                {
                                    var printBothSides = new PopupFunctionButton();
                                    printBothSides.ItemText.Text = item.Text;
                                    printBothSides.StatusText.Text = item.Status;
                                    printBothSides.ImagePictureBox.Image = item.Image;
                                    printBothSides.Tag = item.Tag;
                                    printBothSides.ImagePictureBox.BorderStyle = BorderStyle.None;
                                    printBothSides.Init(dropdownFormPrintSided, null);
                                    printBothSides.ApplyTheme(theme);
                                    dropdownFormPrintSided.AddItem(printBothSides);
                                }
                            }
                            finally
                            {
                                dropdownFormPrintSided.EndLayout((Control)btnBothSides);
                                HourGlass.Enabled = false;
                            }
                        }

                        // On each open, the selection and each row's enabled flag are reloaded
                        // from the model. The status text is set only when the list is built.
                        dropdownFormPrintSided.SelectedItemIndex = Model.PrintBothSidesIndex;
                        var bothSidesList = Model.GetPrintBothSidesImageItems(false);
                        // Pairs rows with model items by index, so the model must keep the order
                        // it used when the rows were built.
                        for (int i = 0; i < bothSidesList.Count; i++)
                            ((PopupItemBase)dropdownFormPrintSided.ItemList[i]).Enabled = bothSidesList[i].Enabled;

                        dropdownFormPrintSided.ShowPopup(this);
                        break;
                    case "F7L":
                        // The collated list is built once. On later opens only the selected index
                        // is reloaded from PrintCollatedIndex.
                        if (dropdownFormCollated is null)
                        {
                            var btnCollate = (DropdownButton)sender;
                            dropdownFormCollated = new DropDownForm();
                            dropdownFormCollated.EnableSelectionHover = true;
                            dropdownFormCollated.Init(UIContainer);
                            dropdownFormCollated.ApplyTheme(theme);
                            dropdownFormCollated.OnPopupOpened += this.DropdownForm_OnPopupOpened;
                            dropdownFormCollated.OnPopupClosed += this.DropdownForm_OnPopupClosed;
                            dropdownFormCollated.OnItemClick += this.DropdownFormCollated_OnItemClick;

                            HourGlass.Enabled = true;
                            dropdownFormCollated.BeginLayout();
                            try
                            {
                                foreach (var item in Model.GetPrintCollatedItems(true))
                                {
                                    var printCollated = new PopupFunctionButton();
                                    printCollated.ItemText.Text = item.Text;
                                    printCollated.StatusText.Text = item.Status;
                                    printCollated.ImagePictureBox.Image = item.Image;
                                    printCollated.Tag = item.Tag;
                                    printCollated.ImagePictureBox.BorderStyle = BorderStyle.None;
                                    printCollated.Init(dropdownFormCollated, null);
                                    printCollated.ApplyTheme(theme);
                                    dropdownFormCollated.AddItem(printCollated);
                                }
                            }
                            finally
                            {
                                dropdownFormCollated.EndLayout((Control)btnCollate);
                                HourGlass.Enabled = false;
                            }
                        }

                        dropdownFormCollated.SelectedItemIndex = Model.PrintCollatedIndex;
                        dropdownFormCollated.ShowPopup(this);
                        break;
                    case "F8L":
                        // The orientation list is built once. Its rows hide the status line and
                        // show only text and image.
                        if (dropdownFormPortrait is null)
                        {
                            var btnOrientation = (DropdownButton)sender;
                            dropdownFormPortrait = new DropDownForm();
                            dropdownFormPortrait.EnableSelectionHover = true;
                            dropdownFormPortrait.Init(UIContainer);
                            dropdownFormPortrait.ApplyTheme(theme);
                            dropdownFormPortrait.OnPopupOpened += this.DropdownForm_OnPopupOpened;
                            dropdownFormPortrait.OnPopupClosed += this.DropdownForm_OnPopupClosed;
                            dropdownFormPortrait.OnItemClick += this.DropdownFormPortrait_OnItemClick;

                            HourGlass.Enabled = true;
                            dropdownFormPortrait.BeginLayout();
                            try
                            {
                                foreach (var item in Model.GetOrientationItems(true))
                                {
                                    var auto = new PopupFunctionButton();
                                    auto.ItemText.Text = item.Text;
                                    auto.StatusText.Visible = false;
                                    auto.ImagePictureBox.Image = item.Image;
                                    auto.Tag = item.Tag;
                                    auto.ImagePictureBox.BorderStyle = BorderStyle.None;
                                    auto.Init(dropdownFormPortrait, null);
                                    auto.ApplyTheme(theme);
                                    dropdownFormPortrait.AddItem(auto);
                                }
                            }
                            finally
                            {
                                dropdownFormPortrait.EndLayout((Control)btnOrientation);
                                HourGlass.Enabled = false;
                            }
                        }

                        // The selection comes from DocumentOrientationIndex on every open.
                        dropdownFormPortrait.SelectedItemIndex = Model.DocumentOrientationIndex;
                        dropdownFormPortrait.ShowPopup(this);
                        break;
                    case "F9L":
                        // Cast outside the creation branch because the rebuild below can run on
                        // any later open and needs the button for EndLayout.
                        DropdownButton btnPaperSize = (DropdownButton)sender;
                        if (dropdownFormPaperSize is null)
                        {
                            dropdownFormPaperSize = new DropDownForm();
                            dropdownFormPaperSize.EnableSelectionHover = true;
                            dropdownFormPaperSize.Init(UIContainer);
                            dropdownFormPaperSize.ApplyTheme(theme);
                            dropdownFormPaperSize.OnPopupOpened += this.DropdownForm_OnPopupOpened;
                            dropdownFormPaperSize.OnPopupClosed += this.DropdownForm_OnPopupClosed;
                            dropdownFormPaperSize.OnItemClick += this.DropdownFormPaperSize_OnItemClick;
                        }

                        // Rebuilds when the list has never been filled or after printerWasChanged
                        // is set. Otherwise the existing rows are shown as they are.
                        if (dropdownFormPaperSize.ItemList.Count == 0 || printerWasChanged)
                        {
                            dropdownFormPaperSize.BeginLayout();
                            try
                            {
                                dropdownFormPaperSize.RemoveAll(true);
                                HourGlass.Enabled = true;

                                // Times the model read and the row creation separately for the
                                // debug log.
                                var sw = Stopwatch.StartNew();
                                var availablePaperSizes = Model.GetPaperSizesItems(true, out int activePaperSize);
                                // Captured right after the model read, so the log can tell read
                                // time apart from the total time that includes building rows.
                                long readItemsMs = sw.ElapsedMilliseconds;
                                foreach (var item in availablePaperSizes)
                                {
                                    var printCollated = new PopupFunctionButton();
                                    printCollated.ItemText.Text = item.Text;
                                    printCollated.StatusText.Text = item.Status;
                                    // Whether the status line shows is decided per item by the
                                    // model, so some paper-size rows show a status and others do
                                    // not.
                                    printCollated.StatusText.Visible = item.StatusVisible;
                                    printCollated.ImagePictureBox.Image = item.Image;
                                    printCollated.Tag = item.Tag;
                                    printCollated.ImagePictureBox.BorderStyle = BorderStyle.None;
                                    printCollated.Init(dropdownFormPaperSize, null);
                                    printCollated.ApplyTheme(theme);
                                    dropdownFormPaperSize.AddItem(printCollated);
                                }

                                AppLogger.Debug($"PrintDialog: {availablePaperSizes.Count} paper sizes read in {readItemsMs} ms, rows created at {sw.ElapsedMilliseconds} ms");

                                // The model reports the active paper size through the out value. A
                                // negative value means no row is marked, and the selection is left
                                // unchanged.
                                if (activePaperSize >= 0)
                                    dropdownFormPaperSize.SelectedItemIndex = activePaperSize;
                            }
                            finally
                            {
                                dropdownFormPaperSize.EndLayout((Control)btnPaperSize);
                                // The flag is cleared in finally, so the next open reuses these
                                // rows unless the printer changes again, even when this build
                                // threw.
                                printerWasChanged = false;
                                HourGlass.Enabled = false;
                            }
                        }

                        dropdownFormPaperSize.ShowPopup(this);
                        break;
                    case "F10L":
                        // Cast outside the creation branch because the margins list is rebuilt on
                        // every open and each rebuild needs the button for EndLayout.
                        DropdownButton btnMargins = (DropdownButton)sender;
                        if (dropdownFormMargins is null)
                        {
                            dropdownFormMargins = new DropDownForm();
                            dropdownFormMargins.EnableSelectionHover = true;
                            dropdownFormMargins.Init(UIContainer);
                            dropdownFormMargins.ApplyTheme(theme);
                            dropdownFormMargins.OnPopupOpened += this.DropdownForm_OnPopupOpened;
                            dropdownFormMargins.OnPopupClosed += this.DropdownForm_OnPopupClosed;
                            dropdownFormMargins.OnItemClick += this.DropdownFormPaperMargins_OnItemClick;
                        }

                        // Margins are cleared and refilled on each open, so the rows follow the
                        // model's current margin items.
                        HourGlass.Enabled = true;
                        dropdownFormMargins.BeginLayout();
                        try
                        {
                            dropdownFormMargins.RemoveAll(true);
                            var availablePaperMargins = Model.GetMarginsItems(true, out int activeMargins);
                            foreach (var item in availablePaperMargins)
                            {
                                var printCollated = new PopupFunctionButton();
                                printCollated.ItemText.Text = item.Text;
                                printCollated.StatusText.Text = item.Status;
                                printCollated.StatusText.Visible = item.StatusVisible;
                                printCollated.ImagePictureBox.Image = item.Image;
                                printCollated.Tag = item.Tag;
                                printCollated.ImagePictureBox.BorderStyle = BorderStyle.None;
                                printCollated.Init(dropdownFormMargins, null);
                                printCollated.ApplyTheme(theme);
                                dropdownFormMargins.AddItem(printCollated);
                            }

                            // A negative active index from the model leaves no row selected by
                            // this code.
                            if (activeMargins >= 0)
                                dropdownFormMargins.SelectedItemIndex = activeMargins;
                        }
                        finally
                        {
                            dropdownFormMargins.EndLayout((Control)btnMargins);
                            HourGlass.Enabled = false;
                        }

                        dropdownFormMargins.ShowPopup(this);
                        break;
                    case "F11L":
                        // The pages-per-sheet list is built once. The button cast lives inside
                        // this branch because only the build needs it.
                        if (dropdownFormPagesPerSheet is null)
                        {
                            DropdownButton btnPagesPerSheet = (DropdownButton)sender;
                            dropdownFormPagesPerSheet = new DropDownForm();
                            dropdownFormPagesPerSheet.EnableSelectionHover = true;
                            dropdownFormPagesPerSheet.Init(UIContainer);
                            dropdownFormPagesPerSheet.ApplyTheme(theme);
                            dropdownFormPagesPerSheet.OnPopupOpened += this.DropdownForm_OnPopupOpened;
                            dropdownFormPagesPerSheet.OnPopupClosed += this.DropdownForm_OnPopupClosed;
                            dropdownFormPagesPerSheet.OnItemClick += this.DropdownFormPagesPerSheet_OnItemClick;

                            HourGlass.Enabled = true;
                            dropdownFormPagesPerSheet.BeginLayout();
                            try
                            {
                                // The active index from the model's out parameter is discarded.
                                // The selection is set from PagesPerSheetIndex below on every
                                // open.
                                var availablePagesPerSheet = Model.GetPagesPerSheetItems(true, out _);
                                foreach (var item in availablePagesPerSheet)
                                {
                                    var pagesPerSheet = new PopupFunctionButton();
                                    pagesPerSheet.ItemText.Text = item.Text;
                                    pagesPerSheet.StatusText.Text = item.Status;
                                    pagesPerSheet.StatusText.Visible = item.StatusVisible;
                                    pagesPerSheet.ImagePictureBox.Image = item.Image;
                                    pagesPerSheet.Tag = item.Tag;
                                    pagesPerSheet.ImagePictureBox.BorderStyle = BorderStyle.None;
                                    pagesPerSheet.Init(dropdownFormPagesPerSheet, null);
                                    pagesPerSheet.ApplyTheme(theme);
                                    dropdownFormPagesPerSheet.AddItem(pagesPerSheet);
                                }
                            }
                            finally
                            {
                                dropdownFormPagesPerSheet.EndLayout((Control)btnPagesPerSheet);
                                HourGlass.Enabled = false;
                            }
                        }

                        // Reloaded on each open, so the highlighted row follows the model even
                        // though the rows are not rebuilt.
                        dropdownFormPagesPerSheet.SelectedItemIndex = Model.PagesPerSheetIndex;
                        dropdownFormPagesPerSheet.ShowPopup(this);
                        break;
                    case "F12L":
                        // F12L calls ActivateSide with Right, true and Point.Empty.
                        ActivateSide(ActiveSides.Right, true, Point.Empty);
                        break;
                    case "ESCR":
                        // ESCR makes the same call with Left in place of Right.
                        ActivateSide(ActiveSides.Left, true, Point.Empty);
                        break;
                }
            }
            finally
            {
            }
        }
    }
}
