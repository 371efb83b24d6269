/*
 * Drives the zoom, paging and page-setup controls of the print preview dialog and keeps the page
 * viewer, text boxes, track bar and zoom-level highlights in step. Page and scale input from the
 * text boxes, step buttons and zoom labels is clamped and then applied to docPagesViewer through
 * SetPageView, after which UpdateZoomLevelState works out which zoom label should be highlighted.
 * The margins, orientation and paper-size dropdowns are built lazily from Model data, and their
 * item clicks set dirty and raise the matching view events. UpdateProperty is how model-side
 * changes reach the view: it reloads page images, restores a saved layout and refreshes the
 * dropdown buttons. The shared fields currentZoomLevel, magnifierInitialPageScale and
 * lastMultiPageRows/Columns carry zoom state from one call to the next.
 */
using ObroVik.MSO;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Printing;
using Application  = System.Windows.Forms.Application;
using Cursors      = System.Windows.Forms.Cursors;
using Label        = BriraLin.Controls.SimpleLabel;
using PaperSize    = System.Drawing.Printing.PaperSize;
using PaperSource  = System.Drawing.Printing.PaperSource;
using PrinterSettings = System.Drawing.Printing.PrinterSettings;

namespace BriraLin.Dialogs.Word
{
  internal partial class PrintPreviewDialog : MyFormBase<PrintPreviewModel>, IPrintPreviewView
  {
    #region Private members
    #region Controls handling
    private void ZoomLevelsClick(object sender, EventArgs e)
    {
      // Only a SimpleLabel whose Tag is set can select a zoom level; any other sender is ignored.
      SimpleLabel label = sender as SimpleLabel;
      if (label != null && label.Tag != null)
      {
        // The Tag holds the integer value of a DocumentZoomLevels member, so Convert.ToInt32
        // accepts a boxed int or a numeric string.
        PrintSetup.DocumentZoomLevels level = (PrintSetup.DocumentZoomLevels)Convert.ToInt32(label.Tag);
        if (level == PrintSetup.DocumentZoomLevels.ZoomMultiPages)
          SetZoomLevel(level);
        else
          SetZoomLevel(level);
      }
    }

    /// <summary>
    /// Applies edited text from the page or scale box and writes the normalised value back through
    /// the ref parameter, so "700" in the scale box comes back as "500%".
    /// </summary>
    private void ApplyTextClick(object sender, bool textChanged, ref string text)
    {
      try
      {
        // The control's Tag chooses the handler; any tag other than "Pages" or "Scale" leaves text
        // unchanged.
        switch ((string)((System.Windows.Forms.Control)sender).Tag)
        {
          case "Pages": text = SetPageView(text); break;
          case "Scale": text = SetPageScale(text); break;
        }
      }
      finally
      {
        // Runs in finally so focus leaves the edited box even when applying the value throws.
        ActiveControl = null;
      }
    }

    /// <summary>
    /// Moves forward one page, stopping at the last page; does nothing until the dialog has loaded.
    /// </summary>
    private void IncrementPages()
    {
      if (loaded)
      {
        int page = 1;

        // With no pages, the box is reset to "1" and page stays 1.
        if (docPagesViewer.PageCount == 0) textBoxPages.Text = "1";
        else
        {
          // Unparseable text is logged and leaves page at 1, so the step goes to page 2 rather
          // than failing.
          try { page = Convert.ToInt32(textBoxPages.Text); }
          catch (Exception ex)
          {
            AppLogger.Warn("Suppressed exception", ex);
          }
          // Stops at the last page: text "3" with 5 pages gives 4, and "5" stays 5.
          if (page < docPagesViewer.PageCount) page++;
          textBoxPages.Text = page.ToString();
        }
        // Update repaints the box at once, before the slower viewer calls below.
        textBoxPages.Update();
        Model.CurrentPage = page;
        // The document size is pushed again before SetPageView so the viewer lays out the new page
        // with the model's current dimensions.
        docPagesViewer.SetDocumentSize(Model.DocumentSizeInPixels, Model.DocumentTextWidthInPixels, Model.DocumentMarginsInPixels);
        docPagesViewer.SetPageView(page, docPagesViewer.CurrentScale, false, Model.ViewRowsCount, Model.ViewColumnsCount, true);
      }
    }

    /// <summary>
    /// Mirror of IncrementPages that moves back one page and stops at page 1.
    /// </summary>
    private void DecrementPages()
    {
      if (loaded)
      {
        int page = 1;

        if (docPagesViewer.PageCount == 0) textBoxPages.Text = "1";
        else
        {
          try { page = Convert.ToInt32(textBoxPages.Text); }
          catch (Exception ex)
          {
            AppLogger.Warn("Suppressed exception", ex);
          }
          // Text "1" stays 1; text "4" gives 3.
          if (page > 1) page--;
          textBoxPages.Text = page.ToString();
        }
        textBoxPages.Update();
        Model.CurrentPage = page;
        docPagesViewer.SetDocumentSize(Model.DocumentSizeInPixels, Model.DocumentTextWidthInPixels, Model.DocumentMarginsInPixels);
        docPagesViewer.SetPageView(page, docPagesViewer.CurrentScale, false, Model.ViewRowsCount, Model.ViewColumnsCount, true);
      }
    }

    /// <summary>
    /// Raises the scale by one percent, capped at 500, and keeps the page, track bar, magnifier
    /// scale and zoom highlight in line with it.
    /// </summary>
    private void IncrementScale()
    {
      if (loaded)
      {
        uint scale = docPagesViewer.CurrentScale;
        // At or above the 500% ceiling the scale is pinned to 500 and the box is rewritten, so a
        // value past the limit is pulled back.
        if (scale >= 500) 
        { 
          textBoxScale.Text = "500%"; 
          scale = 500; 
        }
        else 
        { 
          scale++; 
          textBoxScale.Text = scale.ToString() + "%";
        }
        int page = 1; 
        try { page = Convert.ToInt32(textBoxPages.Text); }
        catch (Exception exc) { AppLogger.Error("PrintPreviewDialog: unhandled exception", exc); }
        // Clamps the page to 1..PageCount before redisplaying, so bad text in the page box can't
        // push the viewer out of range.
        if (page < 1) page = 1; 
        else if (page > docPagesViewer.PageCount) page = docPagesViewer.PageCount;
        docPagesViewer.SetPageView(page, scale, false, Model.ViewRowsCount, Model.ViewColumnsCount, true);
        scaleTrackBar.Value = scale; 
        // Magnifier return scale: below 100 the current scale is kept, above 100 it goes back to
        // the viewer's default, and exactly 100 leaves it as it was.
        if (scale < 100) magnifierInitialPageScale = scale;
        else if (scale > 100) magnifierInitialPageScale = docPagesViewer.DefaultScale;
        // Rechecks the highlight, since a one-point step can land on or move off 100, 70 or a
        // fitted scale.
        UpdateZoomLevelState();
      }
    }

    /// <summary>
    /// Lowers the scale by one percent, with a floor of 10, following the same steps as
    /// IncrementScale.
    /// </summary>
    private void DecrementScale()
    {
      if (loaded)
      {
        uint scale = docPagesViewer.CurrentScale;
        // At or below 10% the scale is pinned to 10, so 10 stays 10 and 11 becomes 10.
        if (scale <= 10) 
        { 
          textBoxScale.Text = "10%"; 
          scale = 10; 
        }
        else 
        { 
          scale--; 
          textBoxScale.Text = scale.ToString() + "%";
        }
        int page = 1; 
        try { page = Convert.ToInt32(textBoxPages.Text); }
        catch (Exception exc) { AppLogger.Error("PrintPreviewDialog: unhandled exception", exc); }
        if (page < 1) page = 1; 
        else if (page > docPagesViewer.PageCount) page = docPagesViewer.PageCount;
        docPagesViewer.SetPageView(page, scale, false, Model.ViewRowsCount, Model.ViewColumnsCount, true);
        scaleTrackBar.Value = scale; 
        if (scale < 100) magnifierInitialPageScale = scale;
        else if (scale > 100) magnifierInitialPageScale = docPagesViewer.DefaultScale;
        UpdateZoomLevelState();
      }
    }

    /// <summary>
    /// Called when editing of a box is abandoned; for the scale box it makes sure the text keeps
    /// its percent sign, so "85" becomes "85%".
    /// </summary>
    private void ResetTextClick(object sender, ref string text)
    {
      try
      {
        switch ((string)((System.Windows.Forms.Control)sender).Tag)
        {
          case "Scale": if (!text.EndsWith("%")) text = text + "%"; break;
        }
      }
      finally
      {
        // As in ApplyTextClick, focus is cleared even when the handler throws.
        ActiveControl = null;
      }
    }

    /// <summary>
    /// Parses a typed page number, clamps it, shows that page at the current scale and returns the
    /// normalised text for the box.
    /// </summary>
    private string SetPageView(string text)
    {
      string result = text;
      if (loaded)
      {
        int page = 1; 
        // With no pages the typed text is ignored and page 1 is requested.
        if (docPagesViewer.PageCount > 0)
        {
          try { page = Convert.ToInt32(text); }
          catch (Exception exc) { AppLogger.Error("PrintPreviewDialog: unhandled exception", exc); }
          // Clamps to 1..PageCount: "12" with 8 pages becomes 8, "0" or "-3" becomes 1, and
          // unparseable text stays 1.
          if (page > docPagesViewer.PageCount) page = docPagesViewer.PageCount;
          else if (page <= 0) page = 1;
        }
        // Returned even when the value was clamped, so the box shows the page actually displayed.
        result = page.ToString();
        docPagesViewer.SetPageView(page, docPagesViewer.CurrentScale, false, Model.ViewRowsCount, Model.ViewColumnsCount, true);
      }
      return result;
    }

    /// <summary>
    /// Parses a scale such as "150%" or "70", clamps it to 10..500 and applies it with the given
    /// rows and columns; zero for both asks for a single-page view.
    /// </summary>
    private string SetPageScale(string text, int rows = 0, int columns = 0)
    {
      int page = 1; 
      string result = text;
      // The page comes from the page box, not from the viewer, so a page typed but not yet applied
      // is used here.
      try { page = Convert.ToInt32(textBoxPages.Text); }
      catch (Exception exc) { AppLogger.Error("PrintPreviewDialog: unhandled exception", exc); }
      // Keeps the page within 1..PageCount before it is passed to SetPageView.
      if (page < 1) page = 1; 
      else if (page > docPagesViewer.PageCount) page = docPagesViewer.PageCount;
      // Before the dialog has loaded, the input text is returned unchanged and nothing is applied.
      if (loaded)
      {
        int scale = -1;
        // The percent sign is removed before parsing; failure leaves -1, which the clamp below
        // turns into 10.
        try { scale = Convert.ToInt32(text.Replace("%", string.Empty)); }
        catch (Exception exc) { AppLogger.Error("PrintPreviewDialog: unhandled exception", exc); }
        // Worked values: "650%" gives 500, "5" gives 10, "abc" gives 10, "120%" stays 120.
        if (scale > 500) scale = 500; else if (scale < 10) scale = 10;
        result = scale.ToString() + "%";
        docPagesViewer.SetPageView(page, (uint)scale, false, rows, columns, true);
        scaleTrackBar.Value = scale;
        // Same magnifier rule as the step methods: under 100 remember it, over 100 use the default
        // scale, at 100 leave it.
        if (scale < 100) magnifierInitialPageScale = (uint)scale;
        else if (scale > 100) magnifierInitialPageScale = docPagesViewer.DefaultScale;
        UpdateZoomLevelState();
      }
      return result;
    }

    /// <summary>
    /// Works out which zoom label matches the viewer's current layout and scale, and highlights it.
    /// </summary>
    private void UpdateZoomLevelState()
    {
      // More than one row or column always counts as multi-page, whatever the scale.
      if (docPagesViewer.PageRowsCount > 1 || docPagesViewer.PageColumnsCount > 1) 
        SelectZoomLevel(PrintSetup.DocumentZoomLevels.ZoomMultiPages);
      else
      {
        // Checks run in order, so when DefaultScale or ScaleByWidth equals 100 the Zoom100 label
        // is the one lit; a scale that matches none of the cases lights nothing.
        if (docPagesViewer.CurrentScale == 100)
          SelectZoomLevel(PrintSetup.DocumentZoomLevels.Zoom100);
        else if (docPagesViewer.CurrentScale == docPagesViewer.DefaultScale)
          SelectZoomLevel(PrintSetup.DocumentZoomLevels.ZoomOnePage);
        else if (docPagesViewer.CurrentScale == docPagesViewer.ScaleByWidth)
          SelectZoomLevel(PrintSetup.DocumentZoomLevels.ZoomPageWidth);
        else if (docPagesViewer.CurrentScale == docPagesViewer.ScaleByText)
          SelectZoomLevel(PrintSetup.DocumentZoomLevels.None);
        else if (docPagesViewer.CurrentScale == 70)
          SelectZoomLevel(PrintSetup.DocumentZoomLevels.Zoom70);
        else 
          SelectZoomLevel(PrintSetup.DocumentZoomLevels.None);
      }
    }

    /// <summary>
    /// Reports whether the current user's region uses metric units, going through a RegionInfo
    /// built from the current culture's LCID.
    /// </summary>
    private bool IsMetric()
    {
      // This way IsMetric() uses the correct culture based on user settings that may be overriden by the logged-in user
      RegionInfo info = new RegionInfo(CultureInfo.CurrentCulture.LCID);
      return info.IsMetric;
    }

    /// <summary>
    /// Opens the margins dropdown and rebuilds its items from Model on every opening, so margin
    /// changes made elsewhere are always shown.
    /// </summary>
    private void PopulatePaperMargins()
    {
      // The dropdown form and its event handlers are created once and reused on later openings, so
      // handlers are never attached twice.
      if (dropdownFormMargins == null)
      {
        dropdownFormMargins = new DropDownForm();
        dropdownFormMargins.EnableSelectionHover = true;
        dropdownFormMargins.Init(UIContainer);
        dropdownFormMargins.ApplyTheme(theme);
        dropdownFormMargins.OnPopupOpened += DropdownForm_OnPopupOpened;
        dropdownFormMargins.OnPopupClosed += DropdownForm_OnPopupClosed;
        dropdownFormMargins.OnItemClick += DropdownFormPaperMargins_OnItemClick;
      }

      // The hourglass stays on only while the list is built; the finally block turns it off even
      // if building throws.
      HourGlass.Enabled = true;
      
      dropdownFormMargins.BeginLayout();

      try
      {
        // Old buttons are removed first so repeated openings don't stack duplicate items.
        dropdownFormMargins.RemoveAll();

        int selectedIndex;
        foreach (PrintPreviewModel.PaperMarginsItemData data in Model.GetMarginsItems(true, out selectedIndex))
        {
          PopupImageButton popupButton = new PopupImageButton();
          popupButton.ItemText.Text = data.Text;
          popupButton.StatusText.Text = data.Status;
          popupButton.StatusText.Visible = data.StatusVisible;
          popupButton.ImagePictureBox.Image = data.Image;
          // The Tag carries the margin preset identifier that DropdownFormPaperMargins_OnItemClick
          // converts to int.
          popupButton.Tag = data.Tag;
          popupButton.Init(dropdownFormMargins, null);
          popupButton.ApplyTheme(theme);
          dropdownFormMargins.AddItem(popupButton);
        }
        // A negative index from GetMarginsItems means no preset matches, so no item is selected.
        if (selectedIndex >= 0)
        {
          dropdownFormMargins.SelectedItemIndex = selectedIndex;
        }
      }
      finally
      {
        // EndLayout is given ddButtonF3, the button that opens this dropdown, and runs even if
        // building fails.
        dropdownFormMargins.EndLayout(ddButtonF3);
        HourGlass.Enabled = false;
      }
      // ShowPopup comes after the try/finally, so the popup is not shown if building threw.
      dropdownFormMargins.ShowPopup(this);
    }

    /// <summary>
    /// Marks the dialog dirty and reports the chosen margin preset's integer Tag and caption; items
    /// without a Tag are ignored.
    /// </summary>
    private void DropdownFormPaperMargins_OnItemClick(object sender, bool keyboardPressed)
    {
      PopupItemBase item = sender as PopupItemBase;
      if (item != null && item.Tag != null)
      {
        dirty = true;
        // The event is raised only if a handler is attached; the cast to PopupImageButton relies
        // on all items in this dropdown being that type.
        if (ViewPrintMarginsChanged != null) ViewPrintMarginsChanged(sender, Convert.ToInt32(item.Tag), (item as PopupImageButton).ItemText.Text);
      }
    }

    /// <summary>
    /// Opens the orientation dropdown; unlike margins, its items are built only when the form is
    /// first created and are then reused.
    /// </summary>
    private void PopulateOrientation()
    {
      if (dropdownFormPortrait == null)
      {
        dropdownFormPortrait = new DropDownForm();
        dropdownFormPortrait.EnableSelectionHover = true;
        dropdownFormPortrait.Init(UIContainer);
        dropdownFormPortrait.ApplyTheme(theme);
        dropdownFormPortrait.OnPopupOpened += DropdownForm_OnPopupOpened;
        dropdownFormPortrait.OnPopupClosed += DropdownForm_OnPopupClosed;
        dropdownFormPortrait.OnItemClick += DropdownFormPortrait_OnItemClick;

        // Populate orientation items
        HourGlass.Enabled = true;

        dropdownFormPortrait.BeginLayout();

        try
        {
          foreach (PrintPreviewModel.OrientationItemData data in Model.GetOrientationItems(true))
          {
            PopupImageButton popupButton = new PopupImageButton();
            popupButton.ItemText.Text = data.Text;
            // Orientation items carry no status line, so the status text is hidden.
            popupButton.StatusText.Visible = false;
            popupButton.ImagePictureBox.Image = data.Image;
            popupButton.Tag = data.Tag;
            popupButton.Init(dropdownFormPortrait, null);
            popupButton.ApplyTheme(theme);
            dropdownFormPortrait.AddItem(popupButton);
          }
        }
        finally
        {
          dropdownFormPortrait.EndLayout(ddButtonF4);
          HourGlass.Enabled = false;
        }
      }
      // The selection is set on every opening from Model.DocumentOrientationIndex, so the fixed
      // item list still shows the current orientation.
      dropdownFormPortrait.SelectedItemIndex = Model.DocumentOrientationIndex;
      dropdownFormPortrait.ShowPopup(this);
    }

    private void DropdownFormPortrait_OnItemClick(object sender, bool keyboardPressed)
    {
      PopupItemBase item = sender as PopupItemBase;
      if (item != null && item.Tag != null)
      {
        dirty = true;
        // The item's Tag is converted to the orientation integer that handlers receive.
        if (ViewPrintOrientationChanged != null) ViewPrintOrientationChanged(sender, Convert.ToInt32(item.Tag));
      }
    }

    /// <summary>
    /// Opens the paper-size dropdown, rebuilding its items only when the list is empty or the
    /// printer has changed, since sizes depend on the printer.
    /// </summary>
    private void PopulatePaperSizes()
    {
      if (dropdownFormPaperSize == null)
      {
        dropdownFormPaperSize = new DropDownForm();
        dropdownFormPaperSize.EnableSelectionHover = true;
        dropdownFormPaperSize.Init(UIContainer);
        dropdownFormPaperSize.ApplyTheme(theme);
        dropdownFormPaperSize.OnPopupOpened += DropdownForm_OnPopupOpened;
        dropdownFormPaperSize.OnPopupClosed += DropdownForm_OnPopupClosed;
        dropdownFormPaperSize.OnItemClick += DropdownFormPaperSize_OnItemClick;
      }

      if (dropdownFormPaperSize.ItemList.Count == 0 || printerWasChanged)
      {
        dropdownFormPaperSize.BeginLayout();

        try
        {
          dropdownFormPaperSize.RemoveAll();
          // The hourglass is turned on inside the try block here, so the finally block is sure to
          // turn it off again.
          HourGlass.Enabled = true;
          int selectedIndex;
          foreach(PrintPreviewModel.PaperSizesItemData data in Model.GetPaperSizesItems(true, out selectedIndex))
          {
            PopupImageButton popupButton = new PopupImageButton();
            popupButton.ItemText.Text = data.Text;
            popupButton.StatusText.Text = data.Status;
            popupButton.StatusText.Visible = data.StatusVisible;
            popupButton.ImagePictureBox.Image = data.Image;
            popupButton.Tag = data.Tag;
            popupButton.Init(dropdownFormPaperSize, null);
            popupButton.ApplyTheme(theme);
            dropdownFormPaperSize.AddItem(popupButton);
          }
          if (selectedIndex >= 0)
          {
            dropdownFormPaperSize.SelectedItemIndex = selectedIndex;
          }
        }
        finally
        {
          dropdownFormPaperSize.EndLayout(ddButtonF5);
          // Clearing printerWasChanged in finally means a later opening reuses this list until the
          // printer changes again, even if building failed partway.
          printerWasChanged = false;
          HourGlass.Enabled = false;
        }
      }
      // Each opening stands on the size in use, found by name as Print's list does: Page Setup may
      // have changed it since the list was built.
      string sizeInUse = Model.GetPaperSizesState().Text;
      // Matches on caption text; when several items share a caption, the last one matched becomes
      // the selection.
      for (int i = 0; i < dropdownFormPaperSize.ItemList.Count - 1; i++)
        if (((PopupImageButton)dropdownFormPaperSize.ItemList[i]).ItemText.Text == sizeInUse) dropdownFormPaperSize.SelectedItemIndex = i;
      dropdownFormPaperSize.ShowPopup(this);
    }

    /// <summary>
    /// Selects the clicked size in the list, marks the dialog dirty and passes the item's raw Tag
    /// to handlers without converting it.
    /// </summary>
    private void DropdownFormPaperSize_OnItemClick(object sender, bool keyboardPressed)
    {
      PopupItemBase item = sender as PopupItemBase;
      if (item != null && item.Tag != null)
      {
        // Setting the selection here keeps the highlight right even before the next opening
        // rechecks it by name.
        int index = dropdownFormPaperSize.ItemList.IndexOf(item);
        if (index >= 0) dropdownFormPaperSize.SelectedItemIndex = index;
        dirty = true;
        if (ViewPrintPaperSizeChanged != null) ViewPrintPaperSizeChanged(sender, item.Tag);
      }
    }
    #endregion

    #region Zooming and magnifier handling
    /// <summary>
    /// Switches to a zoom preset and applies the scale and row/column layout for it; nothing is
    /// done if the level is already current, unless forceUpdate is set.
    /// </summary>
    private void SetZoomLevel(PrintSetup.DocumentZoomLevels level, bool forceUpdate = false)
    {
      if (currentZoomLevel != level || forceUpdate)
      {
        // SelectZoomLevel sets currentZoomLevel first, so the switch below acts on the new level.
        SelectZoomLevel(level);
        if (loaded)
        {
          switch (currentZoomLevel)
          {
            case PrintSetup.DocumentZoomLevels.Zoom100:
              // Setting rows and columns to zero leaves multi-page mode; SetPageScale's default
              // rows and columns of zero match this.
              Model.ViewRowsCount = 0;
              Model.ViewColumnsCount = 0;
              textBoxScale.Text = SetPageScale("100");
              break;
            case PrintSetup.DocumentZoomLevels.ZoomOnePage:
              Model.ViewRowsCount = 0;
              Model.ViewColumnsCount = 0;
              textBoxScale.Text = SetPageScale(docPagesViewer.DefaultScale.ToString());
              break;
            case PrintSetup.DocumentZoomLevels.ZoomMultiPages:
              // Rows and columns both zero means the view is coming from a single-page mode, so a
              // grid has to be picked.
              if (Model.ViewRowsCount == 0 && Model.ViewColumnsCount == 0)
              {
                // The last remembered grid is reused if there is one; otherwise the default grid
                // below is used.
                if (lastMultiPageRows > 0 && lastMultiPageColumns > 0)
                {
                  Model.ViewRowsCount = lastMultiPageRows;
                  Model.ViewColumnsCount = lastMultiPageColumns;
                }
                else
                {
                  Model.ViewRowsCount = 1; // UI Guidelines: Use one row of pages to preview a document by default.
                  // Integer division with a floor of 2: 7 pages gives 3 columns, 3 pages gives
                  // max(1,2) = 2 columns.
                  Model.ViewColumnsCount = Math.Max(docPagesViewer.PageCount / 2, 2); // UI Guidelines: Show half the pages to fill the screen.
                }
              }
              RememberMultiPageLayout();
              // The scale is taken from the grid, so the whole rows-by-columns block fits, and the
              // grid size is passed so the viewer lays out that many pages.
              textBoxScale.Text = SetPageScale(docPagesViewer.GetScaleByRowColumns(Model.ViewRowsCount, Model.ViewColumnsCount).ToString(), Model.ViewRowsCount, Model.ViewColumnsCount);
              break;
            case PrintSetup.DocumentZoomLevels.ZoomPageWidth:
              Model.ViewRowsCount = 0;
              Model.ViewColumnsCount = 0;
              textBoxScale.Text = SetPageScale(docPagesViewer.ScaleByWidth.ToString());
              // Centres the page horizontally by setting the scroll bar to a fraction of its
              // range: a range of 1000 and an offset of 0.5 give 500.
              ScrollBarExHor.Value = (int)((ScrollBarExHor.Maximum - ScrollBarExHor.Minimum) * docPagesViewer.PageWidthCenterOffset);
              break;
            case PrintSetup.DocumentZoomLevels.Zoom70:
              Model.ViewRowsCount = 0;
              Model.ViewColumnsCount = 0;
              textBoxScale.Text = SetPageScale("70");
              break;
          }
        }
      }
    }

    /// <summary>
    /// Stores the current grid as the one to restore for multi-page zoom, but only a real grid:
    /// both counts positive and at least one above 1, so 1x1 and 0x0 are never saved.
    /// </summary>
    private void RememberMultiPageLayout()
    {
      if (Model.ViewRowsCount > 0 && Model.ViewColumnsCount > 0 && (Model.ViewRowsCount > 1 || Model.ViewColumnsCount > 1))
      {
        lastMultiPageRows = Model.ViewRowsCount;
        lastMultiPageColumns = Model.ViewColumnsCount;
      }
    }

    /// <summary>
    /// Records the level and highlights its label; all five panels and borders are reset first so
    /// exactly one shows, or none for a level outside the five cases.
    /// </summary>
    private void SelectZoomLevel(PrintSetup.DocumentZoomLevels level)
    {
      currentZoomLevel = level;
      zoomLevel1Panel.BackColor = zoomLevelsPanel.BackColor;
      zoomLevel2Panel.BackColor = zoomLevelsPanel.BackColor;
      zoomLevel3Panel.BackColor = zoomLevelsPanel.BackColor;
      zoomLevel4Panel.BackColor = zoomLevelsPanel.BackColor;
      zoomLevel5Panel.BackColor = zoomLevelsPanel.BackColor;
      zoomLevel1Label.ShowBorder = false;
      zoomLevel2Label.ShowBorder = false;
      zoomLevel3Label.ShowBorder = false;
      zoomLevel4Label.ShowBorder = false;
      zoomLevel5Label.ShowBorder = false;
      switch (level)
      {
        case PrintSetup.DocumentZoomLevels.Zoom100: 
          zoomLevel1Panel.BackColor = Color.Yellow; 
          zoomLevel1Label.ShowBorder = true; 
          break;
        case PrintSetup.DocumentZoomLevels.ZoomOnePage: 
          zoomLevel2Panel.BackColor = Color.Yellow; 
          zoomLevel2Label.ShowBorder = true; 
          break;
        case PrintSetup.DocumentZoomLevels.ZoomMultiPages: 
          zoomLevel3Panel.BackColor = Color.Yellow; 
          zoomLevel3Label.ShowBorder = true; 
          break;
        case PrintSetup.DocumentZoomLevels.ZoomPageWidth: 
          zoomLevel4Panel.BackColor = Color.Yellow; 
          zoomLevel4Label.ShowBorder = true; 
          break;
        case PrintSetup.DocumentZoomLevels.Zoom70:
          zoomLevel5Panel.BackColor = Color.Yellow;
          zoomLevel5Label.ShowBorder = true;
          break;
      }
    }

    /// <summary>
    /// Shows the magnifier cursor only while the magnifier button is checked and the point lies
    /// inside docViewPanel, edges included; anywhere else the default cursor is used.
    /// </summary>
    private void UpdateMagnifier(Point mouseLocation)
    {
      bool ofInterest = false;
      
      if (MagnifierButton.Checked)
      {
        if (
          mouseLocation.X >= docViewPanel.Left 
          && mouseLocation.X <= docViewPanel.Right
          && mouseLocation.Y >= docViewPanel.Top
          && mouseLocation.Y <= docViewPanel.Bottom)
          ofInterest = true;
      }
      if (ofInterest)
      {
        // Cursor is assigned only when it would change, which avoids setting it again on every
        // mouse move.
        if (Cursor != magnifierCursor) Cursor = magnifierCursor;
      }
      else
      {
        if (Cursor != Cursors.Default) Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Magnifier click toggle: at exactly 100% it goes back to the remembered scale, at any other
    /// scale it jumps to 100%; for example 60% goes to 100% and then back to 60%.
    /// </summary>
    private void MagnificationZoomInOut()
    {
      if (docPagesViewer.CurrentScale == 100)
      {
        textBoxScale.Text = SetPageScale(magnifierInitialPageScale.ToString());
      }
      else 
      {
        textBoxScale.Text = SetPageScale("100");
      }
    }
    #endregion

    /// <summary>
    /// Page step used by the navigation controls; it shares DecrementPages's clamping and loaded
    /// check.
    /// </summary>
    private void PreviousPage()
    {
      DecrementPages();
    }

    private void NextPage()
    {
      IncrementPages();
    }
    #endregion

    #region IPrintPreviewView
    /// <summary>
    /// Events of IPrintPreviewView that the dialog raises when the user acts; the three printing
    /// events are raised here by the dropdown item handlers, each only when a handler is attached.
    /// </summary>
    public event EventHandler ViewApply;
    public event EventHandler ViewReset;
    public event EventHandler ViewClose;
    public event EventHandler ViewShown;
    public event EventHandler ViewInitialize;
    public event EventHandler ViewFinalize;
    public event ViewPrintOrientationChanged_EventHandler ViewPrintOrientationChanged;
    public event ViewPrintPaperSizeChanged_EventHandler ViewPrintPaperSizeChanged;
    public event ViewPrintMarginsChanged_EventHandler ViewPrintMarginsChanged;
    public event ViewPrintPageSetupChanged_EventHandler ViewPrintPageSetupChanged;

    /// <summary>
    /// Receives named refresh requests for the view; names that match no case are ignored.
    /// </summary>
    void IPrintPreviewView.UpdateProperty(string propertyName, object value)
    {
      switch(propertyName)
      {
        case "UpdatePreviewPane":
          List<DocPageImageDescriptor> pages = Model.PagesList;
          // With no pages the else branch shows an empty or unsupported state instead.
          if(pages != null && pages.Count > 0)
          {
            int page = 1;
            if (value != null) 
            { 
              // The value must be a boxed int; it is only capped at the page count here, so 9 with
              // 6 pages gives 6.
              page = (int)value; 
              if (page > pages.Count) page = pages.Count; 
            }
            // Set document size and populate the view with pages
            docPagesViewer.SetDocumentSize(Model.DocumentSizeInPixels, Model.DocumentTextWidthInPixels, Model.DocumentMarginsInPixels, true);
            foreach (DocPageImageDescriptor page_descriptor in pages)
            {
              docPagesViewer.AddPage(page_descriptor.Image, page_descriptor.Width, page_descriptor.Height);
            }
            // UI GUIDELINES: When showing the print preview, the number of columns and rows visible on the screen will 
            // reflect the layout used last.Scale doesn't change between documents.
            if (loaded)
            {
              // Once the dialog has loaded, a refreshed document always returns to the one-page
              // fit.
              docPagesViewer.SetPageView(page, docPagesViewer.DefaultScale);
              SetZoomLevel(PrintSetup.DocumentZoomLevels.ZoomOnePage);
            }
            else
            {
              // Before loading, the saved layout is restored only if it was saved for the same
              // orientation and has a nonzero scale; otherwise the one-page fit is used.
              if (savedOrientation >= 0 && savedOrientation == (int)Model.DocumentOrientation && savedScale != 0)
              {
                Model.ViewRowsCount = savedPageRowsCount;
                Model.ViewColumnsCount = savedPageColumnsCount;
                // The restored grid is also remembered, so switching to multi-page later brings
                // back this layout.
                RememberMultiPageLayout();
                docPagesViewer.SetPageView(page, savedScale, true, savedPageRowsCount, savedPageColumnsCount);
                // Restoring passes the scale directly, so the highlight is worked out from the
                // result rather than set.
                UpdateZoomLevelState();
              }
              else
              {
                docPagesViewer.SetPageView(page, docPagesViewer.DefaultScale);
                SetZoomLevel(PrintSetup.DocumentZoomLevels.ZoomOnePage);
              }
            }
            // The text boxes and track bar are filled from the viewer's actual page and scale,
            // which may differ from what was asked for.
            textBoxPages.Text = docPagesViewer.CurrentPageNumber.ToString();          
            labelOfPages.Text = "of " + pages.Count.ToString();
            textBoxScale.Text = docPagesViewer.CurrentScale.ToString() + "%"; 
            scaleTrackBar.Value = docPagesViewer.CurrentScale;
          }
          else
          {
            // Chooses between the empty-document and no-preview-available displays, then clears
            // the zoom highlight.
            if (Model.IsPreviewSupported)
              docPagesViewer.NoPages();
            else
              docPagesViewer.NoPreviewAvailable();
            SetZoomLevel(PrintSetup.DocumentZoomLevels.None);
          }
          break;
        case "UpdateOrientation":
          // Orientation, paper size and margins can only be changed while the left side is active;
          // the three buttons are disabled otherwise.
          ddButtonF4.Enabled = activeSide == ActiveSides.Left;
          PrintPreviewModel.OrientationItemData oItem = Model.GetOrientationState();
          ddButtonF4.Label2Text = oItem.Text;
          ddButtonF4.Image = oItem.Image;
          break;
        case "UpdatePaperSizes":
          ddButtonF5.Enabled = activeSide == ActiveSides.Left;
          PrintPreviewModel.PaperSizesItemData sItem = Model.GetPaperSizesState();
          ddButtonF5.Label1Text = sItem.Text;
          ddButtonF5.Image = sItem.Image;
          ddButtonF5.Label3Text = sItem.Status;
          break;
        case "UpdatePaperMargins":
          ddButtonF3.Enabled = activeSide == ActiveSides.Left;
          PrintPreviewModel.PaperMarginsItemData mItem = Model.GetPaperMarginsState();
          ddButtonF3.Label1Text = mItem.Text;
          ddButtonF3.Image = mItem.Image;
          ddButtonF3.Label3Text = mItem.Status;
          break;
        case "UpdateRulerState":
          // The ruler button shows the stored PrintSetup.DisplayRulers setting.
          ShowRulerButton.Checked = PrintSetup.DisplayRulers;
          break;
      }
    }
    #endregion
  }
}
