/*
 * Connects the print dialog's popups, spin steppers and panels to its model and its view events.
 * Each popup item click reads the clicked item's Tag and raises the matching View… event, so a
 * presenter can react. The copy, page and scale steppers parse the text box, step the value, clamp
 * it, write it back to the box, and push it to the Model or to docPagesViewer. Opening a popup
 * greys and disables the left-side function buttons, and closing it restores them. ActivateSide
 * moves focus, enabled state and colors between the left settings panel and the preview panel, and
 * shares the activeSide field with the popup-closed handler.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    using WdPaperOrientation = Microsoft.Office.Interop.Word.WdOrientation;

    internal partial class PrintDialog : MyFormBase<PrintModel>, IPrintView

    {
        /// <summary>
        /// Builds a RegionInfo from the current culture's LCID and returns its IsMetric flag. For
        /// example, a German culture gives true and an English (United States) culture gives false.
        /// </summary>
        private bool IsMetric()
        {
            RegionInfo ri = new RegionInfo(CultureInfo.CurrentCulture.LCID);
            return ri.IsMetric;
        }

        /// <summary>
        /// Forwards the orientation item's Tag, converted to int, to ViewPrintOrientationChanged.
        /// Senders that are not PopupItemBase and items with a null Tag are ignored. Nothing is
        /// raised when no handler is attached.
        /// </summary>
        private void DropdownFormPortrait_OnItemClick(object sender, bool keyboardPressed)
        {
            PopupItemBase pvfb = sender as PopupItemBase;
            if (pvfb != null && pvfb.Tag != null)
            {
                if (ViewPrintOrientationChanged != null)
                    ViewPrintOrientationChanged(sender, Convert.ToInt32(pvfb.Tag));
            }
        }

        /// <summary>
        /// Moves the dropdown's selection to the clicked item before raising the event, so the
        /// shown selection matches the click. Unlike the other handlers, the Tag is passed through
        /// unconverted.
        /// </summary>
        private void DropdownFormPaperSize_OnItemClick(object sender, bool keyboardPressed)
        {
            PopupItemBase pvfb = sender as PopupItemBase;
            if (pvfb != null && pvfb.Tag != null)
            {
                // IndexOf returns -1 when the item is not in the list; the selection is then left
                // as it was, but the event still fires.
                int iIndex = dropdownFormPaperSize.ItemList.IndexOf(pvfb);
                if (iIndex >= 0)
                    dropdownFormPaperSize.SelectedItemIndex = iIndex;

                if (ViewPrintPaperSizeChanged != null)
                    ViewPrintPaperSizeChanged(sender, pvfb.Tag);
            }
        }

        private void DropdownFormPaperMargins_OnItemClick(object sender, bool keyboardPressed)
        {
            PopupItemBase pvfb = sender as PopupItemBase;
            if (pvfb != null && pvfb.Tag != null)
            {
                // Besides the int Tag, the event carries the item's caption. The cast expects
                // every margin item to be a PopupFunctionButton.
                if (ViewPrintMarginsChanged != null)
                    ViewPrintMarginsChanged(sender, Convert.ToInt32(pvfb.Tag), (pvfb as PopupFunctionButton).ItemText.Text);
            }
        }

        /// <summary>
        /// The Tag is passed on unchanged, so it may be an int command or another object. The
        /// print-to-file flag is set only when the Tag is the int 2 and the sender is a
        /// PopupCheckButton; in that case it reflects that button's check state, and otherwise it
        /// is false.
        /// </summary>
        private void DropdownFormPrinters_OnItemClick(object sender, bool keyboardPressed)
        {
            PopupItemBase pvfb = sender as PopupItemBase;

            if (pvfb != null && pvfb.Tag != null)
            {
                if (ViewPrinterChanged != null)
                {
                    bool print2File = false;
                    // The type test keeps Convert.ToInt32 from running on a Tag of another type,
                    // such as a string, which could throw.
                    if (pvfb.Tag is int){
                        int iCmd = Convert.ToInt32(pvfb.Tag);
                        if (iCmd == 2) {
                            PopupCheckButton pcb = sender as PopupCheckButton;
                            if (pcb != null)
                                print2File = pcb.CheckButton.Checked;
                        }
                    }
                   
                    ViewPrinterChanged(sender, pvfb.Tag, print2File);
                }
            }
        }

        /// <summary>
        /// Only int Tags raise ViewPrintSettingsChanged; a non-null Tag of any other type is
        /// dropped without notice.
        /// </summary>
        private void DropdownFormSettings_OnItemClick(object sender, bool keyboardPressed)
        {
            PopupItemBase pvfb = sender as PopupItemBase;

            if (pvfb != null && pvfb.Tag != null)
            {
                if (pvfb.Tag is int)
                {
                    if (ViewPrintSettingsChanged != null)
                        ViewPrintSettingsChanged(sender, Convert.ToInt32(pvfb.Tag));
                }
            }
        }

        /// <summary>
        /// Forwards the sides choice as an int Tag. It uses the same null guards as the orientation
        /// handler.
        /// </summary>
        private void DropdownFormBothSided_OnItemClick(object sender, bool keyboardPressed)
        {
            PopupItemBase pvfb = sender as PopupItemBase;

            if (pvfb != null && pvfb.Tag != null)
            {
                if (ViewPrintSidesChanged != null)
                    ViewPrintSidesChanged(sender, Convert.ToInt32(pvfb.Tag));
            }
        }

        /// <summary>
        /// Forwards the collation choice as an int Tag, with the same guards as the other popup
        /// handlers.
        /// </summary>
        private void DropdownFormCollated_OnItemClick(object sender, bool keyboardPressed)
        {
            PopupItemBase pvfb = sender as PopupItemBase;

            if (pvfb != null && pvfb.Tag != null)
            {
                if (ViewPrintCollatedChanged != null)
                    ViewPrintCollatedChanged(sender, Convert.ToInt32(pvfb.Tag));
            }
        }

        /// <summary>
        /// Forwards the pages-per-sheet choice as an int Tag, with the same guards as the other
        /// popup handlers.
        /// </summary>
        private void DropdownFormPagesPerSheet_OnItemClick(object sender, bool keyboardPressed)
        {
            PopupItemBase pvfb = sender as PopupItemBase;
            if (pvfb != null && pvfb.Tag != null)
            {
                if (ViewPrintPagesPerSheetChanged != null)
                    ViewPrintPagesPerSheetChanged(sender, Convert.ToInt32(pvfb.Tag));
            }
        }

        /// <summary>
        /// Adds one to the copy count and caps it at 32767. Text that cannot be parsed, such as
        /// empty, "abc" or a number beyond int range, is logged and treated as 1. So "5" gives 6,
        /// "abc" gives 2, and "32767" stays 32767. The text box and Model.NumberOfCopies are both
        /// written, so they stay in step.
        /// </summary>
        private void IncrementCopies()
        {
            int copies = 1;
            try
            {
                copies = Convert.ToInt32(textBoxCopies.Text);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }

            copies++;
            if (copies > 32767)
                copies = 32767;
            textBoxCopies.Text = copies.ToString();
            Model.NumberOfCopies = copies;
        }

        /// <summary>
        /// Subtracts one from the copy count and floors it at 1. "1" becomes 0 and is raised back
        /// to 1. "-5" gives -6 and then 1. Unparsable text falls back to 1, is stepped to 0, and
        /// ends as 1.
        /// </summary>
        private void DecrementCopies()
        {
            int copies = 1;
            try
            {
                copies = Convert.ToInt32(textBoxCopies.Text);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }

            copies--;
            if (copies <= 0)
                copies = 1;
            textBoxCopies.Text = copies.ToString();
            Model.NumberOfCopies = copies;
        }

        /// <summary>
        /// Steps the preview to the next page and does nothing until the dialog has loaded. With an
        /// empty viewer the box and model are reset to page 1. Otherwise the box is parsed, with
        /// unparsable text counting as page 1. The page advances only while it is below PageCount,
        /// so page 3 of 3 stays 3 and "abc" with 5 pages gives 2.
        /// </summary>
        private void IncrementPages()
        {
            if (!loaded)
                return;

            int currentPage = 1;
            if (docPagesViewer.PageCount == 0)
            {
                textBoxPages.Text = 1.ToString();
            }
            else
            {
                try
                {
                    currentPage = Convert.ToInt32(textBoxPages.Text);
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }

                if (currentPage < docPagesViewer.PageCount)
                    currentPage++;
                textBoxPages.Text = currentPage.ToString();
            }
            // Update repaints the text box immediately, so the new number shows before the preview
            // is re-laid out.
            textBoxPages.Update();
            Model.CurrentPage = currentPage;

            // The document size is pushed to the viewer before SetPageView, so the page view is
            // built from the model's current page and margin dimensions.
            docPagesViewer.SetDocumentSize(Model.DocumentSizeInPixels, Model.DocumentTextWidthInPixels, Model.DocumentMarginsInPixels, false);
            docPagesViewer.SetPageView(currentPage, docPagesViewer.CurrentScale, true, Model.ViewRowsCount, Model.ViewColumnsCount, true);
        }

        /// <summary>
        /// Mirrors IncrementPages, moving back one page and stopping at 1. For example, page 4
        /// gives 3, page 1 stays 1, and unparsable text stays at 1.
        /// </summary>
        private void DecrementPages()
        {
            if (!loaded)
                return;

            int currentPage = 1;
            if (docPagesViewer.PageCount == 0)
            {
                textBoxPages.Text = 1.ToString();
            }
            else
            {
                try
                {
                    currentPage = Convert.ToInt32(textBoxPages.Text);
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }

                if (currentPage > 1)
                    currentPage--;
                textBoxPages.Text = currentPage.ToString();
            }
            textBoxPages.Update();
            Model.CurrentPage = currentPage;

            docPagesViewer.SetDocumentSize(Model.DocumentSizeInPixels, Model.DocumentTextWidthInPixels, Model.DocumentMarginsInPixels, false);
            docPagesViewer.SetPageView(currentPage, docPagesViewer.CurrentScale, true, Model.ViewRowsCount, Model.ViewColumnsCount, true);
        }

        /// <summary>
        /// Raises the preview zoom by one percent from the viewer's CurrentScale, capped at 500.
        /// For example, 100 becomes "101%". A scale of 500 or more is written back as exactly 500.
        /// The page to show is read from the page box and clamped to 1..PageCount, and then the
        /// view is redrawn and the track bar moved to the new scale.
        /// </summary>
        private void IncrementScale()
        {
            if (!loaded)
                return;

            uint iPageScale = docPagesViewer.CurrentScale;
            if (iPageScale >= 500)
            {
                textBoxScale.Text = 500.ToString() + "%";
                iPageScale = 500;
            }
            else
            {
                iPageScale++;
                textBoxScale.Text = iPageScale.ToString() + "%";
            }

            int currentPage = 1;

            try
            {
                currentPage = Convert.ToInt32(textBoxPages.Text);
            }
            catch (Exception ex)
            {
                // Unlike the page steppers, a parse failure here is logged as an error;
                // currentPage stays 1 and goes through the clamp below.
                AppLogger.Error("PrintDialog: unhandled exception", ex);
            }

            if (currentPage < 1)
                currentPage = 1;
            else if (currentPage > docPagesViewer.PageCount)
                currentPage = docPagesViewer.PageCount;

            docPagesViewer.SetPageView(currentPage, iPageScale, true, Model.ViewRowsCount, Model.ViewColumnsCount, true);
            scaleTrackBar.Value = iPageScale;
        }

        /// <summary>
        /// Mirrors IncrementScale, lowering the zoom by one percent with a floor of 10. So 11 gives
        /// 10, and 10 or below is written back as 10.
        /// </summary>
        private void DecrementScale()
        {
            if (!loaded)
                return;

            uint iPageScale = docPagesViewer.CurrentScale;
            if (iPageScale <= 10)
            {
                textBoxScale.Text = 10.ToString() + "%";
                iPageScale = 10;
            }
            else
            {
                iPageScale--;
                textBoxScale.Text = iPageScale.ToString() + "%";
            }

            int currentPage = 1;

            try
            {
                currentPage = Convert.ToInt32(textBoxPages.Text);
            }
            catch (Exception ex)
            {
                AppLogger.Error("PrintDialog: unhandled exception", ex);
            }

            if (currentPage < 1)
                currentPage = 1;
            else if (currentPage > docPagesViewer.PageCount)
                currentPage = docPagesViewer.PageCount;

            docPagesViewer.SetPageView(currentPage, iPageScale, true, Model.ViewRowsCount, Model.ViewColumnsCount, true);
            scaleTrackBar.Value = iPageScale;
        }

        /// <summary>
        /// While any popup is open, the function buttons F3–F11 and the left-panel F1, F2 and F12
        /// buttons are disabled and painted with the inactive colors. OnPopupClosed reverses
        /// exactly these steps with the active colors, so any button added here must also be
        /// restored there.
        /// </summary>
        private void DropdownForm_OnPopupOpened(object sender, EventArgs e)
        {
            ddButtonF3.Enabled = false;
            ddButtonF4.Enabled = false;
            ddButtonF5.Enabled = false;
            ddButtonF6.Enabled = false;
            ddButtonF7.Enabled = false;
            ddButtonF8.Enabled = false;
            ddButtonF9.Enabled = false;
            ddButtonF10.Enabled = false;
            ddButtonF11.Enabled = false;

            // Each button gets its fill and border colors first and UpdateDimBlends afterwards,
            // the same order used wherever these buttons are recolored.
            F1ButtonL.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
            F1ButtonL.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
            F1ButtonL.Left3DBorderColor1 = line3DInactiveStartColor;
            F1ButtonL.Left3DBorderColor2 = line3DInactiveEndColor;
            F1ButtonL.UpdateDimBlends();
            F1ButtonL.Enabled = false;

            F2ButtonL.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
            F2ButtonL.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
            F2ButtonL.Left3DBorderColor1 = line3DInactiveStartColor;
            F2ButtonL.Left3DBorderColor2 = line3DInactiveEndColor;
            F2ButtonL.UpdateDimBlends();
            F2ButtonL.Enabled = false;

            F12ButtonL.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
            F12ButtonL.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
            F12ButtonL.Left3DBorderColor1 = line3DInactiveStartColor;
            F12ButtonL.Left3DBorderColor2 = line3DInactiveEndColor;

            F12ButtonL.UpdateDimBlends();
            F12ButtonL.Enabled = false;

            // When the paper size popup opens on an item whose caption starts with "More", the
            // selection is moved to the item named for the document's actual page size. The cast
            // chain expects SelectedItemIndex to be a valid index of a PopupFunctionButton.
            if (sender == dropdownFormPaperSize)
            {
                if ((dropdownFormPaperSize.ItemList[dropdownFormPaperSize.SelectedItemIndex] as PopupFunctionButton).ItemText.Text.StartsWith("More"))
                {
                    System.Drawing.SizeF pageSize;
                    // For landscape, width and height are swapped before the printer lookup. For
                    // example, a Width of 842 and Height of 595 is passed as 595 by 842.
                    if (Model.DocumentOrientation == WdPaperOrientation.wdOrientPortrait)
                        pageSize = new System.Drawing.SizeF(Model.DocumentSize.Width, Model.DocumentSize.Height);
                    else
                        pageSize = new System.Drawing.SizeF(Model.DocumentSize.Height, Model.DocumentSize.Width);

                    string sActivePageSize = PrintSetup.GetPageSizeName(Model.ActivePrinter, pageSize);
                    // The first item whose caption exactly equals the looked-up name wins. If none
                    // match, the selection stays on the "More" item.
                    for (int i = 0; i < dropdownFormPaperSize.ItemList.Count; i++)
                    {
                        if ((dropdownFormPaperSize.ItemList[i] as PopupFunctionButton).ItemText.Text == sActivePageSize)
                        {
                            dropdownFormPaperSize.SelectedItemIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns focus to the left panel when the left side is active and to the preview
        /// otherwise, which includes None. It reactivates the form and then undoes the dimming done
        /// in DropdownForm_OnPopupOpened.
        /// </summary>
        private void DropdownForm_OnPopupClosed(object sender, EventArgs e)
        {
            if (activeSide == ActiveSides.Left)
                ActiveControl = dialogPanelLeft;
            else
                ActiveControl = dialogPanelPreview;
            Activate();

            ddButtonF3.Enabled = true;
            ddButtonF4.Enabled = true;
            ddButtonF5.Enabled = true;
            ddButtonF6.Enabled = true;
            ddButtonF7.Enabled = true;
            ddButtonF8.Enabled = true;
            ddButtonF9.Enabled = true;
            ddButtonF10.Enabled = true;
            ddButtonF11.Enabled = true;

            F1ButtonL.ColorFillBlend.iColor[0] = controlBackColorStart;
            F1ButtonL.ColorFillBlend.iColor[1] = controlBackColorEnd;
            F1ButtonL.Left3DBorderColor1 = line3DStartColor;
            F1ButtonL.Left3DBorderColor2 = line3DEndColor;
            F1ButtonL.UpdateDimBlends();
            F1ButtonL.Enabled = true;

            F2ButtonL.ColorFillBlend.iColor[0] = controlBackColorStart;
            F2ButtonL.ColorFillBlend.iColor[1] = controlBackColorEnd;
            F2ButtonL.Left3DBorderColor1 = line3DStartColor;
            F2ButtonL.Left3DBorderColor2 = line3DEndColor;
            F2ButtonL.UpdateDimBlends();
            F2ButtonL.Enabled = true;

            F12ButtonL.ColorFillBlend.iColor[0] = controlBackColorStart;
            F12ButtonL.ColorFillBlend.iColor[1] = controlBackColorEnd;
            F12ButtonL.Left3DBorderColor1 = line3DStartColor;
            F12ButtonL.Left3DBorderColor2 = line3DEndColor;
            F12ButtonL.UpdateDimBlends();
            F12ButtonL.Enabled = true;
        }

        /// <summary>
        /// Raises ViewApply and shows any exception it throws in a message box. Either way, the
        /// dialog then closes with DialogResult.OK.
        /// </summary>
        private void EnterButton_ClickButtonArea(Object sender, MouseEventArgs e)
        {
            try
            {
                if (ViewApply != null)
                    ViewApply(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Notifies the view's close subscribers first and then runs the ribbon command that
        /// reactivates the Word document.
        /// </summary>
        protected override void OnDialogClosed()
        {
            if (ViewClose != null)
            {
                ViewClose(this, EventArgs.Empty);
            }

            // Restore focus to document after print dialog closes
            BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
        }

        /// <summary>
        /// Ignored until the dialog has loaded. It passes the viewer's DefaultScale as text, for
        /// example "100%", to SetPageScale and shows the string it returns in the scale box.
        /// </summary>
        private void ZoomToPageButton_OnFKeyClicked(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            textBoxScale.Text = SetPageScale(docPagesViewer.DefaultScale.ToString() + "%");
        }

        #region Panels interaction

        /// <summary>
        /// Switches the active side of the dialog. For Left, the F3–F11 buttons and the left F1, F2
        /// and F12 buttons are enabled, while the right-side ESC and F1–F4 buttons, the scale track
        /// bar, the zoom button and both scroll bars are greyed and disabled. Right reverses this.
        /// When the side is already active, only focus is handled, using pt.
        /// </summary>
        private void ActivateSide(ActiveSides side, bool smooth, Point pt)
        {
            switch (side)
            {
                case ActiveSides.Left:
                    // The full restyle runs only on an actual change of side, so repeated clicks
                    // on the same side do not recolor anything.
                    if (activeSide != ActiveSides.Left)
                    {
                        activeSide = ActiveSides.Left;
                        ddButtonF3.Enabled = true;
                        ddButtonF4.Enabled = true;
                        ddButtonF5.Enabled = true;
                        ddButtonF6.Enabled = true;
                        ddButtonF7.Enabled = true;
                        ddButtonF8.Enabled = true;
                        ddButtonF9.Enabled = true;
                        ddButtonF10.Enabled = true;
                        ddButtonF11.Enabled = true;

                        F1ButtonL.ColorFillBlend.iColor[0] = controlBackColorStart;
                        F1ButtonL.ColorFillBlend.iColor[1] = controlBackColorEnd;
                        F1ButtonL.Left3DBorderColor1 = line3DStartColor;
                        F1ButtonL.Left3DBorderColor2 = line3DEndColor;
                        F1ButtonL.UpdateDimBlends();
                        F1ButtonL.Enabled = true;

                        F2ButtonL.ColorFillBlend.iColor[0] = controlBackColorStart;
                        F2ButtonL.ColorFillBlend.iColor[1] = controlBackColorEnd;
                        F2ButtonL.Left3DBorderColor1 = line3DStartColor;
                        F2ButtonL.Left3DBorderColor2 = line3DEndColor;
                        F2ButtonL.UpdateDimBlends();
                        F2ButtonL.Enabled = true;

                        F12ButtonL.ColorFillBlend.iColor[0] = controlBackColorStart;
                        F12ButtonL.ColorFillBlend.iColor[1] = controlBackColorEnd;
                        F12ButtonL.Left3DBorderColor1 = line3DStartColor;
                        F12ButtonL.Left3DBorderColor2 = line3DEndColor;
                        F12ButtonL.UpdateDimBlends();
                        F12ButtonL.Enabled = true;

                        ESCButtonR.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                        ESCButtonR.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                        ESCButtonR.Left3DBorderColor1 = line3DInactiveStartColor;
                        ESCButtonR.Left3DBorderColor2 = line3DInactiveEndColor;
                        ESCButtonR.UpdateDimBlends();
                        ESCButtonR.Enabled = false;

                        F1ButtonR.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                        F1ButtonR.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                        F1ButtonR.Left3DBorderColor1 = line3DInactiveStartColor;
                        F1ButtonR.Left3DBorderColor2 = line3DInactiveEndColor;
                        F1ButtonR.UpdateDimBlends();
                        F1ButtonR.Enabled = false;

                        F2ButtonR.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                        F2ButtonR.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                        F2ButtonR.Left3DBorderColor1 = line3DInactiveStartColor;
                        F2ButtonR.Left3DBorderColor2 = line3DInactiveEndColor;
                        F2ButtonR.UpdateDimBlends();
                        F2ButtonR.Enabled = false;

                        F3ButtonR.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                        F3ButtonR.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                        F3ButtonR.Left3DBorderColor1 = line3DInactiveStartColor;
                        F3ButtonR.Left3DBorderColor2 = line3DInactiveEndColor;
                        F3ButtonR.UpdateDimBlends();
                        F3ButtonR.Enabled = false;

                        F4ButtonR.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                        F4ButtonR.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                        F4ButtonR.Left3DBorderColor1 = line3DInactiveStartColor;
                        F4ButtonR.Left3DBorderColor2 = line3DInactiveEndColor;
                        F4ButtonR.UpdateDimBlends();
                        F4ButtonR.Enabled = false;

                        // The track bar's ColorUp is rebuilt with the inactive fill colors,
                        // matching the greyed buttons around it.
                        scaleTrackBar.ColorUp = new ColorPack(controlBorderInnerColor, controlInactiveBackColorEnd, controlInactiveBackColorStart, 1);
                        scaleTrackBar.Enabled = false;

                        ZoomToPageButton.Enabled = false;

                        ScrollBarExHor.Enabled = false;                       
                        ScrollBarExVert.Enabled = false;

                        // With smooth set, both panel colors get alpha 25 and backColorTimer is
                        // started to carry the color change. Without it, both panel BackColors are
                        // set at once.
                        if (smooth)
                        {
                            // Color.FromArgb(alpha, color) keeps the red, green and blue values
                            // and replaces only the alpha, here with 25.
                            activePanelColor = Color.FromArgb(25, activePanelColor);
                            inactivePanelColor = Color.FromArgb(25, inactivePanelColor);
                            backColorTimer.Start();
                        }
                        else
                        {
                            dialogPanelLeft.BackColor = activePanelColor;
                            dialogPanelPreview.BackColor = inactivePanelColor;
                        }
                        ActiveControl = dialogPanelLeft;
                    }

                    else if (pt != Point.Empty)
                    {
                        Control ctrl = dialogPanelLeft.GetChildAtPoint(pt);
                        if (!(ctrl is TextBoxEx))
                            ActiveControl = dialogPanelLeft;
                    }
                    break;

                // Mirror of the Left case. The preview controls become active and the left-side
                // buttons are greyed and disabled.
                case ActiveSides.Right:
                    if (activeSide != ActiveSides.Right)
                    {
                        activeSide = ActiveSides.Right;

                        ddButtonF3.Enabled = false;
                        ddButtonF4.Enabled = false;
                        ddButtonF5.Enabled = false;
                        ddButtonF6.Enabled = false;
                        ddButtonF7.Enabled = false;
                        ddButtonF8.Enabled = false;
                        ddButtonF9.Enabled = false;
                        ddButtonF10.Enabled = false;
                        ddButtonF11.Enabled = false;

                        F1ButtonL.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                        F1ButtonL.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                        F1ButtonL.Left3DBorderColor1 = line3DInactiveStartColor;
                        F1ButtonL.Left3DBorderColor2 = line3DInactiveEndColor;
                        F1ButtonL.UpdateDimBlends();
                        F1ButtonL.Enabled = false;

                        F2ButtonL.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                        F2ButtonL.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                        F2ButtonL.Left3DBorderColor1 = line3DInactiveStartColor;
                        F2ButtonL.Left3DBorderColor2 = line3DInactiveEndColor;
                        F2ButtonL.UpdateDimBlends();
                        F2ButtonL.Enabled = false;

                        F12ButtonL.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                        F12ButtonL.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                        F12ButtonL.Left3DBorderColor1 = line3DInactiveStartColor;
                        F12ButtonL.Left3DBorderColor2 = line3DInactiveEndColor;
                        F12ButtonL.UpdateDimBlends();
                        F12ButtonL.Enabled = false;

                        ESCButtonR.ColorFillBlend.iColor[0] = controlBackColorStart;
                        ESCButtonR.ColorFillBlend.iColor[1] = controlBackColorEnd;
                        ESCButtonR.Left3DBorderColor1 = line3DStartColor;
                        ESCButtonR.Left3DBorderColor2 = line3DEndColor;
                        ESCButtonR.UpdateDimBlends();
                        ESCButtonR.Enabled = true;

                        F1ButtonR.ColorFillBlend.iColor[0] = controlBackColorStart;
                        F1ButtonR.ColorFillBlend.iColor[1] = controlBackColorEnd;
                        F1ButtonR.Left3DBorderColor1 = line3DStartColor;
                        F1ButtonR.Left3DBorderColor2 = line3DEndColor;
                        F1ButtonR.UpdateDimBlends();
                        F1ButtonR.Enabled = true;

                        F2ButtonR.ColorFillBlend.iColor[0] = controlBackColorStart;
                        F2ButtonR.ColorFillBlend.iColor[1] = controlBackColorEnd;
                        F2ButtonR.Left3DBorderColor1 = line3DStartColor;
                        F2ButtonR.Left3DBorderColor2 = line3DEndColor;
                        F2ButtonR.UpdateDimBlends();
                        F2ButtonR.Enabled = true;

                        F3ButtonR.ColorFillBlend.iColor[0] = controlBackColorStart;
                        F3ButtonR.ColorFillBlend.iColor[1] = controlBackColorEnd;
                        F3ButtonR.Left3DBorderColor1 = line3DStartColor;
                        F3ButtonR.Left3DBorderColor2 = line3DEndColor;
                        F3ButtonR.UpdateDimBlends();
                        F3ButtonR.Enabled = true;

                        F4ButtonR.ColorFillBlend.iColor[0] = controlBackColorStart;
                        F4ButtonR.ColorFillBlend.iColor[1] = controlBackColorEnd;
                        F4ButtonR.Left3DBorderColor1 = line3DStartColor;
                        F4ButtonR.Left3DBorderColor2 = line3DEndColor;
                        F4ButtonR.UpdateDimBlends();
                        F4ButtonR.Enabled = true;

                        scaleTrackBar.ColorUp = new ColorPack(controlBorderInnerColor, controlBackColorEnd, controlBackColorStart, 1);
                        scaleTrackBar.Enabled = true;

                        ZoomToPageButton.Enabled = true;

                        ScrollBarExHor.Enabled = true;
                        ScrollBarExVert.Enabled = true;

                        if (smooth)
                        {
                            inactivePanelColor = Color.FromArgb(25, inactivePanelColor);
                            activePanelColor = Color.FromArgb(25, activePanelColor);
                            backColorTimer.Start();
                        }
                        else
                        {
                            dialogPanelLeft.BackColor = inactivePanelColor;
                            dialogPanelPreview.BackColor = activePanelColor;
                        }

                        ActiveControl = dialogPanelPreview;
                    }
                    else if (pt != Point.Empty)
                    {
                        Control ctrl = dialogPanelPreview.GetChildAtPoint(pt);
                        if (!(ctrl is TextBoxEx))
                            ActiveControl = dialogPanelPreview;
                    }
                    break;

                // Any other value, such as None, clears the active side and removes focus from
                // every control.
                default:
                    activeSide = ActiveSides.None;
                    ActiveControl = null;
                    break;
            }
        }
        #endregion
    }
}
