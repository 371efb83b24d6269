/*
 * Handles the dialog's custom window messages, the callbacks of the page preview viewer, the
 * editing of the scale, pages and copies boxes, and the property updates the presenter pushes
 * through IPrintView. Focus handlers post select-all messages back to this form, and WndProc
 * handles them once the messages queued ahead of them are done. Action and hotkey requests arrive
 * as a Unicode string pointer in WParam, which WndProc frees after dispatching. The loaded flag,
 * set once MsgCheckPreview has raised ViewInitialize, gates SetPageView and SetPageScale; before
 * that they return the text unchanged. Button labels are refreshed from Model state objects
 * whenever the presenter names a property.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    internal partial class PrintDialog : MyFormBase<PrintModel>, IPrintView
    {
        #region Class Implementation

        /// <summary>
        /// Application-defined message ids in the WM_USER..0x7FFF range; the three select-edit ids
        /// are only posted by this form to itself, while the internal ones can be sent from
        /// elsewhere in the assembly.
        /// </summary>
        private const int MsgCheckPreview = 21126;
        private const int MsgSelectEditScale = 21127;
        private const int MsgSelectEditPages = 21128;
        private const int MsgSelectEditCopies = 21129;
        internal const int MsgHotkeyPressed = 21131;
        internal const int MsgRequestAction = 21132;

        /// <summary>
        /// Fades both panels in together, adding 40 to the alpha on each tick; from 0 the alpha
        /// goes 40, 80, … 240, then 280 is clamped to 255 and the timer stops on that same tick. If
        /// neither side is active the timer stops at once.
        /// </summary>
        private void BackColorTimer_Tick(object sender, EventArgs e)
        {
            if (activeSide == ActiveSides.Left)
            {
                int alpha = activePanelColor.A;
                alpha += 40;
                if (alpha > 255)
                    alpha = 255;
                activePanelColor = Color.FromArgb(alpha, activePanelColor);
                // The inactive colour takes the active colour's alpha, so the two panels always
                // fade at the same rate and finish together.
                inactivePanelColor = Color.FromArgb(alpha, inactivePanelColor);
                dialogPanelLeft.BackColor = activePanelColor;
                dialogPanelPreview.BackColor = inactivePanelColor;
                if (alpha < 255)
                    return;
            }
            else if (activeSide == ActiveSides.Right)
            {
                int alpha = activePanelColor.A;
                alpha += 40;
                if (alpha > 255)
                    alpha = 255;
                activePanelColor = Color.FromArgb(alpha, activePanelColor);
                inactivePanelColor = Color.FromArgb(alpha, inactivePanelColor);
                dialogPanelLeft.BackColor = inactivePanelColor;
                dialogPanelPreview.BackColor = activePanelColor;
                if (alpha < 255)
                    return;
            }
            backColorTimer.Stop();
        }

        /// <summary>
        /// Every message handled here sets Result to 1; any id not listed falls through to the base
        /// form procedure.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case MsgCheckPreview:
                {
                    // A WParam of 1 posts a close, but initialization below still runs for that
                    // message.
                    if (m.WParam.ToInt32() == 1)
                    {
                        PostClose(false);
                    }
                    // The finally sets loaded and turns off the hourglass even if a ViewInitialize
                    // handler throws, so the preview edits are unlocked in either case.
                    try
                    {
                        ViewInitialize?.Invoke(this, EventArgs.Empty);
                    }
                    finally
                    {
                        loaded = true;
                        HourGlass.Enabled = false;
                    }
                    m.Result = new IntPtr(1);
                    break;
                }
                case MsgSelectEditScale:
                {
                    // Selection is done here rather than in the Enter handler, so it runs only
                    // after the focus messages queued ahead of it have been processed.
                    textBoxScale.SelectAll();
                    m.Result = new IntPtr(1);
                    break;
                }
                case MsgSelectEditPages:
                {
                    textBoxPages.SelectAll();
                    m.Result = new IntPtr(1);
                    break;
                }
                case MsgSelectEditCopies:
                {
                    textBoxCopies.SelectAll();
                    m.Result = new IntPtr(1);
                    break;
                }
                case MsgRequestAction:
                    // WParam points to a Unicode string naming the action; unknown names do
                    // nothing but still reach the free below.
                    switch (Marshal.PtrToStringUni(m.WParam))
                    {
                        case "PrinterSettings":
                        {
                            // The printer is looked up in Model.Printers by the active printer's
                            // name; with no active printer or no match the break leaves only the
                            // inner switch, so the string is still freed.
                            var printer = Model.ActivePrinter == null ? null : Model.Printers.Find(x => x.Name == Model.ActivePrinter.Name);
                            if (printer == null)
                            {
                                break;
                            }

                            try
                            {
                                printer.EditPrinterSettings(Handle);
                            }
                            catch (Exception ex)
                            {
                                AppLogger.Error($"PrintDialog: unhandled exception", ex);
                            }
                            finally
                            {
                                // Activate runs in the finally so focus returns to this form after
                                // the printer's settings window, whether or not it threw.
                                Activate();
                            }
                            break;
                        }
                    }
                    // The string is freed here for every action, so the sender must allocate it
                    // with CoTaskMem and must not free it itself.
                    Marshal.FreeCoTaskMem(m.WParam);
                    m.Result = new IntPtr(1);
                    break;
                case MsgHotkeyPressed:
                {
                    // Each hotkey name maps to a page step or to a click on the matching button;
                    // any name not listed is ignored.
                    switch (Marshal.PtrToStringUni(m.WParam))
                    {
                        case "F1R":
                            DecrementPages();
                            break;
                        case "F2R":
                            IncrementPages();
                            break;
                        case "F3L":
                            ddButtonF3.PerformClick();
                            break;
                        case "F4L":
                            ddButtonF4.PerformClick();
                            break;
                        case "F6L":
                            ddButtonF6.PerformClick();
                            break;
                        case "F7L":
                            ddButtonF7.PerformClick();
                            break;
                        case "F8L":
                            ddButtonF8.PerformClick();
                            break;
                        case "F9L":
                            ddButtonF9.PerformClick();
                            break;
                        case "F10L":
                            ddButtonF10.PerformClick();
                            break;
                        case "F11L":
                            ddButtonF11.PerformClick();
                            break;
                        case "ENTER":
                            EnterButton.PerformClick();
                            break;
                        case "MARGINS":
                            // Only the constructor runs under the context returned by
                            // DpiAwarenessContext.Activate; setup and ShowDialog run after that
                            // scope is disposed.
                            PageSetup2Dialog dialog1 = null;
                            using (DpiAwarenessContext.Activate())
                            {
                                dialog1 = new PageSetup2Dialog(this);
                            }
                            try
                            {
                                dialog1.CaptionText = "Page Setup";
                                dialog1.Init(UIContainer);
                                dialog1.ApplyTheme(theme);
                                dialog1.SetWindowPosition();
                                dialog1.SetActiveTab(PageSetup2Dialog.ActiveTabPages.MarginsLeft, false);
                                // The page setup dialog starts from the model's current settings
                                // and multi-setup mode, and opens on the left margins tab.
                                dialog1.LoadSettings(Model.PrintSettings, Model.MultiSetupMode);
                                // The change is raised only when the user confirms with OK and the
                                // dialog reports Dirty, passing its settings and ApplyTo scope.
                                if (dialog1.ShowDialog(UIContainer.Manager) == DialogResult.OK)
                                {
                                    if (dialog1.Dirty)
                                    {
                                        ViewPrintPageSetupChanged?.Invoke(this, dialog1.PrintSettings, dialog1.ApplyTo);
                                    }
                                }
                            }
                            finally
                            {
                                // Disposal sits in the finally so the dialog is released even if
                                // Init, LoadSettings or ShowDialog throws.
                                dialog1?.Dispose();
                            }
                            break;
                        // Same flow as MARGINS, but the page setup dialog opens on the Paper tab.
                        case "MORESIZES":
                            PageSetup2Dialog dialog2 = null;
                            using (DpiAwarenessContext.Activate())
                            {
                                dialog2 = new PageSetup2Dialog(this);
                            }
                            try
                            {
                                dialog2.CaptionText = "Page Setup";
                                dialog2.Init(UIContainer);
                                dialog2.ApplyTheme(theme);
                                dialog2.SetWindowPosition();
                                dialog2.SetActiveTab(PageSetup2Dialog.ActiveTabPages.Paper, false);
                                dialog2.LoadSettings(Model.PrintSettings, Model.MultiSetupMode);
                                if (dialog2.ShowDialog(UIContainer.Manager) == DialogResult.OK)
                                {
                                    if (dialog2.Dirty)
                                    {
                                        ViewPrintPageSetupChanged?.Invoke(this, dialog2.PrintSettings, dialog2.ApplyTo);
                                    }
                                }
                            }
                            finally
                            {
                                dialog2?.Dispose();
                            }
                            break;
                        case "BORDERS":
                            // The print dialog is closed first, then the borders command is queued
                            // asynchronously, and only when a container and its manager exist.
                            PostClose(false);
                            if (UIContainer != null && UIContainer.Manager != null)
                            {
                                UIContainer.Manager.ExecuteCommandAsync("BriraLin.Word.BordersAndShading1Dialog", null);
                            }
                            break;
                    }
                    Marshal.FreeCoTaskMem(m.WParam);
                    // clickedButton is cleared after every hotkey, including unknown ones.
                    clickedButton = null;
                    m.Result = new IntPtr(1);
                    break;
                }
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// The model's current page is updated before the viewer moves, so the document size passed
        /// next reflects the new page.
        /// </summary>
        private void docPagesViewer_OnBeforePageChanged(object sender, int pageNumber)
        {
            Model.CurrentPage = pageNumber;
            docPagesViewer.SetDocumentSize(Model.DocumentSizeInPixels, Model.DocumentTextWidthInPixels, Model.DocumentMarginsInPixels, false);
        }

        private void docPagesViewer_OnPageChanged(object sender, int pageNumber)
        {
            // Update repaints the box at once, so the number keeps up while the viewer is still
            // working.
            textBoxPages.Text = pageNumber.ToString();
            textBoxPages.Update();
        }

        /// <summary>
        /// Pages are loaded lazily on first display; an out-of-range index, or a page that is
        /// already loaded, leaves the picture box untouched.
        /// </summary>
        private void docPagesViewer_OnBeforePageShow(object sender, PictureBox pictureBox, int imageIndex)
        {
            if (imageIndex >= 0 && imageIndex < Model.PagesList.Count)
            {
                var page = Model.PagesList[imageIndex];
                if (!page.IsLoaded)
                {
                    var stopwatch = Stopwatch.StartNew();
                    page.Load();
                    var elapsedLoad = stopwatch.ElapsedMilliseconds;
                    // The picture box gets a clone, so it owns an image separate from page.Image.
                    pictureBox.Image = (Image) page.Image.Clone();
                    // The first figure is the load time alone; the second is measured after the
                    // clone, so it includes the copy.
                    AppLogger.Debug($"{GetType().Name}: page {imageIndex + 1} loaded in {elapsedLoad} ms, copied at {stopwatch.ElapsedMilliseconds} ms ({page.Image?.GetType().Name} {page.Image?.Width}x{page.Image?.Height})");
                }
            }
        }

        /// <summary>
        /// Scrolling cuts any running fade short, jumping both panels to full alpha with the
        /// preview panel shown as active.
        /// </summary>
        private void scaleTrackBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (backColorTimer.Enabled)
            {
                backColorTimer.Stop();
                activePanelColor = Color.FromArgb(255, activePanelColor);
                inactivePanelColor = Color.FromArgb(255, inactivePanelColor);
                dialogPanelLeft.BackColor = inactivePanelColor;
                dialogPanelPreview.BackColor = activePanelColor;
                dialogPanelLeft.Refresh();
                dialogPanelPreview.Refresh();
            }

            // SetPageScale clamps the track bar value and returns it as text with a percent sign.
            textBoxScale.Text = SetPageScale(e.NewValue.ToString());
            textBoxScale.Update();
        }

        private void textBoxScale_Enter(object sender, EventArgs e)
        {
            // The percent sign is removed so the user edits a bare number; ResetTextClick adds it
            // back.
            textBoxScale.Text = textBoxScale.Text.Replace("%", string.Empty);
            Win32.PostMessage(Handle, (uint) MsgSelectEditScale, IntPtr.Zero, IntPtr.Zero);
        }

        private void textBoxPages_Enter(object sender, EventArgs e)
        {
            Win32.PostMessage(Handle, (uint) MsgSelectEditPages, IntPtr.Zero, IntPtr.Zero);
        }

        private void textBoxCopies_Enter(object sender, EventArgs e)
        {
            Win32.PostMessage(Handle, (uint) MsgSelectEditCopies, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Applies an edited value according to the control's Tag. Copies, Pages and Scale write
        /// the clamped value back through text.
        /// </summary>
        private void ApplyTextClick(object sender, bool textChanged, ref string text)
        {
            try
            {
                // The Tag decides the handling; a Tag that is not a string throws on the cast, and
                // a null Tag matches no case.
                switch ((string) ((Control) sender).Tag)
                {
                    case "F5L":
                        // text is passed by reference so the range handler can rewrite what the
                        // box shows.
                        ViewPrintPagesRangeChanged?.Invoke(sender, ref text);
                        break;
                    case "Copies":
                        // As the steppers: the text box and Model.NumberOfCopies are written
                        // together, 1..32767 copies.
                        int copies;
                        // For example "0" or "abc" become 1, and "40000" is cut to 32767.
                        if (!int.TryParse(text, out copies) || copies < 1)
                            copies = 1;
                        copies = Math.Min(copies, 32767);
                        text = copies.ToString();
                        Model.NumberOfCopies = copies;
                        break;
                    case "Pages":
                        text = SetPageView(text);
                        break;
                    case "Scale":
                        text = SetPageScale(text);
                        break;
                }
            }
            finally
            {
                // Clearing ActiveControl in the finally moves focus out of the edited box even if
                // a handler throws.
                ActiveControl = null;
            }
        }

        /// <summary>
        /// Only Scale changes the text on reset, restoring the percent sign removed on Enter: "150"
        /// becomes "150%". The other tags leave it as is.
        /// </summary>
        private void ResetTextClick(object sender, ref string text)
        {
            try
            {
                switch ((string) ((Control) sender).Tag)
                {
                    case "F5L":
                        break;
                    case "Copies":
                        break;
                    case "Pages":
                        break;
                    case "Scale":
                        if (!text.EndsWith("%"))
                            text += "%";
                        break;
                }
            }
            finally
            {
                ActiveControl = null;
            }
        }

        /// <summary>
        /// After loading, the text is parsed and clamped to 1..PageCount; with 5 pages, "9" gives 5
        /// and "0" or "-2" give 1. A parse failure is logged and leaves page at 1. With no pages
        /// the text is not parsed and page stays 1. The model and viewer are then moved to that
        /// page at the viewer's current scale.
        /// </summary>
        private string SetPageView(string text)
        {
            string num = text;
            if (loaded)
            {
                int page = 1;
                if (docPagesViewer.PageCount > 0)
                {
                    try
                    {
                        page = Convert.ToInt32(text);
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Error($"PrintDialog: unhandled exception", ex);
                    }

                    if (page > docPagesViewer.PageCount)
                        page = docPagesViewer.PageCount;
                    else if (page <= 0)
                        page = 1;
                }
                num = page.ToString();
                Model.CurrentPage = page;
                docPagesViewer.SetDocumentSize(Model.DocumentSizeInPixels, Model.DocumentTextWidthInPixels, Model.DocumentMarginsInPixels, false);
                docPagesViewer.SetPageView(page, docPagesViewer.CurrentScale, true, Model.ViewRowsCount, Model.ViewColumnsCount, true);
            }

            return num;
        }

        /// <summary>
        /// The page to show is read from the pages box, falling back to 1 when it does not parse.
        /// The scale text has its percent sign stripped, falls back to 10 when it does not parse,
        /// and is clamped to 10..500; for example "750%" gives "500%" and "5" gives "10%". The
        /// viewer and track bar are set to that scale only once loaded.
        /// </summary>
        private string SetPageScale(string text)
        {
            int currentPage = 1;
            try
            {
                currentPage = Convert.ToInt32(textBoxPages.Text);
            }
            catch (Exception ex)
            {
                AppLogger.Error($"PrintDialog: unhandled exception", ex);
            }

            if (currentPage < 1)
                currentPage = 1;
            else if (currentPage > docPagesViewer.PageCount)
                currentPage = docPagesViewer.PageCount;

            string scale = text;
            if (loaded)
            {
                int num = 10;
                try
                {
                    num = Convert.ToInt32(text.Replace("%", string.Empty));
                }
                catch (Exception ex)
                {
                    AppLogger.Error($"PrintDialog: unhandled exception", ex);
                }

                if (num > 500)
                    num = 500;
                else if (num < 10)
                    num = 10;
                scale = num.ToString() + "%";
                docPagesViewer.SetPageView(currentPage, (uint) num, true, Model.ViewRowsCount, Model.ViewColumnsCount, true);
                scaleTrackBar.Value = (float) num;
            }

            return scale;
        }

        #endregion

        #region IPrintView members

        public event EventHandler ViewApply;
        public event EventHandler ViewClose;
        public event EventHandler ViewShown;
        /// <summary>
        /// Raised from WndProc when MsgCheckPreview arrives, before loaded is set.
        /// </summary>
        public event EventHandler ViewInitialize;
        public event EventHandler ViewFinalize;
        public event ViewPrinterChanged_EventHandler ViewPrinterChanged;
        public event ViewPrintSettingsChanged_EventHandler ViewPrintSettingsChanged;
        public event ViewPrintSidesChanged_EventHandler ViewPrintSidesChanged;
        public event ViewPrintCollatedChanged_EventHandler ViewPrintCollatedChanged;
        public event ViewPrintOrientationChanged_EventHandler ViewPrintOrientationChanged;
        public event ViewPrintPaperSizeChanged_EventHandler ViewPrintPaperSizeChanged;
        public event ViewPrintMarginsChanged_EventHandler ViewPrintMarginsChanged;
        public event ViewPrintPagesPerSheetChanged_EventHandler ViewPrintPagesPerSheetChanged;
        public event ViewPrintPagesRangeChanged_EventHandler ViewPrintPagesRangeChanged;
        public event ViewPrintPageSetupChanged_EventHandler ViewPrintPageSetupChanged;

        /// <summary>
        /// The presenter names what changed; each case re-reads the matching state from Model, and
        /// unknown names are ignored.
        /// </summary>
        void IPrintView.UpdateProperty(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "SetActivePrinter":
                {
                    printerWasChanged = true;
                    var printer = Model.ActivePrinter;
                    if (printer != null)
                    {
                        ddButtonF3.Label1Text = printer.DisplayName;
                        ddButtonF3.Image = printer.IsFax
                            ? BriraLin.WordAddIn.Properties.Resources.fax
                            : BriraLin.WordAddIn.Properties.Resources.printer;
                        ddButtonF3.Label3Text = printer.Status;
                    }
                    else { ddButtonF3.Label2Text = ("Add Printer"); }
                    break;
                }
                case "UpdatePreviewPane":
                {
                    // A null PagesList counts as no pages through the null-conditional comparison.
                    bool pagesAreValid = Model.PagesList?.Count > 0;
                    if (pagesAreValid)
                    {
                        int index = 1;
                        if (value != null)
                        {
                            // value must be a boxed int or the cast throws; the index is clamped
                            // only from above, to the page count.
                            index = (int) value;
                            if (index > Model.PagesList.Count)
                                index = Model.PagesList.Count;
                        }

                        docPagesViewer.SetDocumentSize(Model.DocumentSizeInPixels, Model.DocumentTextWidthInPixels, Model.DocumentMarginsInPixels, true);
                        foreach (var page in Model.PagesList)
                        {
                            docPagesViewer.AddPage(page.Image, page.Width, page.Height);
                        }

                        // Once loaded, the viewer uses its default scale. Before that, the saved
                        // scale and row and column counts are restored only when the saved
                        // orientation matches the document's orientation and savedScale is
                        // non-zero; a negative savedOrientation skips the restore.
                        if (loaded)
                        {
                            docPagesViewer.SetPageView(index, docPagesViewer.DefaultScale, false, 0, 0, true);
                        }
                        else
                        {
                            if (savedOrientation >= 0 && savedOrientation == (int) Model.DocumentOrientation && savedScale != 0)
                            {
                                Model.ViewRowsCount = savedPageRowsCount;
                                Model.ViewColumnsCount = savedPageColumnsCount;
                                docPagesViewer.SetPageView(index, savedScale, true, Model.ViewRowsCount, Model.ViewColumnsCount, true);
                            }
                            else
                            {
                                docPagesViewer.SetPageView(index, docPagesViewer.DefaultScale, false, 0, 0, true);
                            }
                        }

                        // The boxes show the page and scale the viewer actually settled on, which
                        // can differ from the requested index.
                        textBoxPages.Text = docPagesViewer.CurrentPageNumber.ToString();
                        labelOfPages.Text = "of " + Model.PagesList.Count;
                        textBoxScale.Text = docPagesViewer.CurrentScale + "%";
                        scaleTrackBar.Value = (float) docPagesViewer.CurrentScale;
                    }
                    else if (!Model.IsPreviewSupported)
                    {
                        docPagesViewer.NoPreviewAvailable();
                    }
                    else
                    {
                        docPagesViewer.NoPages();
                    }

                    break;
                }
                case "UpdatePrintRange":
                {
                    // These buttons are enabled only while the left side is active; the paper size
                    // case leaves its button's Enabled state alone.
                    ddButtonF4.Enabled = activeSide == ActiveSides.Left;
                    var state = Model.GetPrintRangeState();
                    ddButtonF4.Label1Text = state.Range;
                    ddButtonF4.Image = state.Image;
                    ddButtonF4.Label3Text = state.Pages;
                    break;
                }
                case "UpdatePrintSides":
                {
                    ddButtonF6.Enabled = activeSide == ActiveSides.Left;
                    var state = Model.GetPrintBothSidesState();
                    ddButtonF6.Label1Text = state.Text;
                    ddButtonF6.Image = state.Image;
                    ddButtonF6.Label3Text = state.Status;
                    break;
                }
                case "UpdateCollated":
                {
                    ddButtonF7.Enabled = activeSide == ActiveSides.Left;
                    var state = Model.GetPrintCollatedState();
                    ddButtonF7.Label1Text = state.Text;
                    ddButtonF7.Image = state.Image;
                    ddButtonF7.Label3Text = state.Text;
                    break;
                }
                case "UpdateOrientation":
                {
                    ddButtonF8.Enabled = activeSide == ActiveSides.Left;
                    var state = Model.GetOrientationState();
                    // Orientation and pages-per-sheet show their text in the second label and set
                    // no status line.
                    ddButtonF8.Label2Text = state.Text;
                    ddButtonF8.Image = state.Image;
                    break;
                }
                case "UpdatePaperSizes":
                {
                    var state = Model.GetPaperSizesState();
                    ddButtonF9.Label1Text = state.Text;
                    ddButtonF9.Image = state.Image;
                    ddButtonF9.Label3Text = state.Status;
                    break;
                }
                case "UpdatePaperMargins":
                {
                    ddButtonF10.Enabled = activeSide == ActiveSides.Left;
                    var state = Model.GetPaperMarginsState();
                    ddButtonF10.Label1Text = state.Text;
                    ddButtonF10.Image = state.Image;
                    ddButtonF10.Label3Text = state.Status;
                    break;
                }
                case "UpdatePagesPerSheet":
                {
                    ddButtonF11.Enabled = activeSide == ActiveSides.Left;
                    var state = Model.GetPagesPerSheetState();
                    ddButtonF11.Label2Text = state.Text;
                    ddButtonF11.Image = state.Image;
                    break;
                }
                case "ActivateCustomRangeText":
                    ddButtonF5.PerformClick(true);
                    break;
                case "ClearCustomRangeText":
                {
                    // Only the custom range edit text is emptied; the button's other labels stay
                    // as they were.
                    ddButtonF5.EditText.Text = string.Empty;
                    break;
                }
            }
        }

        #endregion IPrintView members
    }
}
