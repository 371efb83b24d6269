using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    internal partial class PrintPreviewDialog
    {
        #region Theme
        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;
            useDoubleSeparators = theme.DoubleSizeSeparators;
            activePanelColor = theme.GetColorOf(ThemePartNames.PaneActive);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.PaneInActive);
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.ControlHighlightedBackEnd);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.ControlHighlightedBackStart);
            controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.ControlHighlightedFore);
            controlBackColorStart = theme.GetColorOf(ThemePartNames.ControlBackStart);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.ControlBackEnd);
            controlForeColor = theme.GetColorOf(ThemePartNames.ControlFore);
            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.ControlInactiveBackStart);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.ControlInactiveBackEnd);
            controlInactiveForeColor = theme.GetColorOf(ThemePartNames.ControlInactiveFore);
            controlBorderOuterColor = theme.GetColorOf(ThemePartNames.ControlBorderInner);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.ControlBorderOuter);
            line3DStartColor = theme.GetColorOf(ThemePartNames.Edge3DBorderStart);
            line3DEndColor = theme.GetColorOf(ThemePartNames.Edge3DBorderEnd);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Edge3DInactiveBorderStart);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Edge3DInactiveBorderEnd);

            Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold);
            foreach (SharpButton button in new SharpButton[] { F7ButtonL, F12ButtonL, F1ButtonR, F2ButtonR, F3ButtonR, F4ButtonR, EnterButton })
            {
                InitializeButton(button, buttonFont, true);
            }
            InitializeButton(ESCButtonR, buttonFont, activeSide == ActiveSides.Right);
            foreach (DropdownButton button in new DropdownButton[] { ddButtonF3, ddButtonF4, ddButtonF5 })
            {
                button.ApplyTheme(theme);
            }
            foreach (WideButton button in new WideButton[] { PrintPreviewButton, OptionsButton, ZoomButton, ZoomToPageButton, ShrinkButton, PgUpButton, PgDnButton })
            {
                button.ApplyTheme(theme);
            }
            ShowRulerButton.ApplyTheme(theme);
            MagnifierButton.ApplyTheme(theme);

            foreach (TextBoxEx textBox in new TextBoxEx[] { textBoxPages, textBoxScale })
            {
                textBox.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular);
                textBox.BorderColor = controlBorderInnerColor;
            }
            foreach (Label label in new Label[] { labelPrinter, labelSettings, labelPageNumber, labelZoom })
            {
                label.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Bold);
                label.ForeColor = controlForeColor;
            }
            // "of N" and the zoom presets stand on the light faces the designer gives them (Control/ControlDark,
            // never themed).
            Color lightFaceForeColor = theme.GetColorOf(ThemePartNames.TabButtonForeColor);
            labelOfPages.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Regular);
            labelOfPages.ForeColor = lightFaceForeColor;
            foreach (SimpleLabel label in new SimpleLabel[] { zoomLevel1Label, zoomLevel2Label, zoomLevel3Label, zoomLevel4Label, zoomLevel5Label })
            {
                label.ForeColor = lightFaceForeColor;
            }

            if (activeSide == ActiveSides.Right)
            {
                dialogPanelLeft.BackColor = inactivePanelColor;
                dialogPanelPreview.BackColor = activePanelColor;
            }
            else
            {
                dialogPanelLeft.BackColor = activePanelColor;
                dialogPanelPreview.BackColor = inactivePanelColor;
            }
            // The highlight of the zoom presets follows the panel colour just set.
            SelectZoomLevel(currentZoomLevel);
        }

        /// <summary>
        /// Fades both panels in together by raising their alpha 40 per tick, capped at 255. The
        /// timer stops once alpha reaches 255.
        /// </summary>
        private void BackColorTimer_Tick(object sender, EventArgs e)
        {
            if (activeSide == ActiveSides.Left || activeSide == ActiveSides.Right)
            {
                int alpha = Math.Min(activePanelColor.A + 40, 255);
                activePanelColor = Color.FromArgb(alpha, activePanelColor);
                inactivePanelColor = Color.FromArgb(alpha, inactivePanelColor);
                dialogPanelLeft.BackColor = activeSide == ActiveSides.Left ? activePanelColor : inactivePanelColor;
                dialogPanelPreview.BackColor = activeSide == ActiveSides.Right ? activePanelColor : inactivePanelColor;
                if (alpha < 255)
                    return;
            }
            backColorTimer.Stop();
        }

        /// <summary>
        /// Switches keyboard focus, button states and panel colours between the page setup side
        /// (Left) and the page and zoom side (Right).
        /// </summary>
        private void ActivateSide(ActiveSides side, bool smooth)
        {
            if (activeSide == side)
                return;
            activeSide = side;
            bool left = side == ActiveSides.Left;
            bool right = side == ActiveSides.Right;

            ddButtonF3.Enabled = left;
            ddButtonF4.Enabled = left;
            ddButtonF5.Enabled = left;
            if (theme != null)
            {
                Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold);
                InitializeButton(F7ButtonL, buttonFont, left);
                InitializeButton(F12ButtonL, buttonFont, left);
                InitializeButton(F1ButtonR, buttonFont, right);
                InitializeButton(F2ButtonR, buttonFont, right);
                InitializeButton(F3ButtonR, buttonFont, right);
                InitializeButton(F4ButtonR, buttonFont, right);
                InitializeButton(ESCButtonR, buttonFont, right);
            }

            if (side == ActiveSides.None)
            {
                ActiveControl = null;
                return;
            }
            ActiveControl = left ? (Control)dialogPanelLeft : dialogPanelPreview;
            if (smooth && backColorTimer != null)
            {
                // The fade starts from transparent colours and BackColorTimer_Tick raises them.
                activePanelColor = Color.FromArgb(0, activePanelColor);
                inactivePanelColor = Color.FromArgb(0, inactivePanelColor);
                backColorTimer.Start();
            }
            else
            {
                activePanelColor = Color.FromArgb(255, activePanelColor);
                inactivePanelColor = Color.FromArgb(255, inactivePanelColor);
                dialogPanelLeft.BackColor = left ? activePanelColor : inactivePanelColor;
                dialogPanelPreview.BackColor = right ? activePanelColor : inactivePanelColor;
            }
        }
        #endregion Theme

        #region Form events
        private void WordPrintDialog_Load(object sender, EventArgs e)
        {
            AppLogger.Debug("PrintPreviewDialog: loaded");
            ActivateSide(ActiveSides.Left, false);
            ShowRulerButton.Checked = PrintSetup.DisplayRulers;
            MagnifierButton.Checked = false;
        }

        /// <summary>
        /// Once the dialog is on the screen the presenter fills it (page setup and page images);
        /// the work runs after the dialog has painted, under the wait cursor.
        /// </summary>
        private void WordPrintDialog_Shown(object sender, EventArgs e)
        {
            if (ViewShown != null) ViewShown(this, EventArgs.Empty);
            HourGlass.Enabled = true;
            dialogHandle = Handle;
            BeginInvoke(new MethodInvoker(delegate
            {
                try
                {
                    if (ViewInitialize != null) ViewInitialize(this, EventArgs.Empty);
                }
                finally
                {
                    loaded = true;
                    HourGlass.Enabled = false;
                }
            }));
        }

        /// <summary>
        /// The wheel turns the pages: up for the previous page, down for the next.
        /// </summary>
        private void WordPrintDialog_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!loaded)
                return;
            if (e.Delta > 0)
                PreviousPage();
            else if (e.Delta < 0)
                NextPage();
        }

        /// <summary>
        /// Enter closes the preview with OK.
        /// </summary>
        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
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
        /// ViewClose is raised first; a command chosen in the dialog (F1 Print) runs once the
        /// dialog is gone.
        /// </summary>
        protected override void OnDialogClosed()
        {
            if (ViewClose != null)
                ViewClose(this, EventArgs.Empty);
            if (!string.IsNullOrEmpty(actionNameOnClose) && UIContainer != null && UIContainer.Manager != null)
            {
                string action = actionNameOnClose;
                actionNameOnClose = string.Empty;
                UIContainer.Manager.ExecuteCommandAsync(action, null);
            }
            else
            {
                BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
            }
        }

        /// <summary>
        /// Custom Margins and More Paper Sizes open Page Setup on their tab, as Print's do, once the
        /// list has closed; its OK hands what it returns to the presenter.
        /// </summary>
        public void OpenPageSetup(PageSetup2Dialog.ActiveTabPages tab)
        {
            BeginInvoke(new MethodInvoker(delegate
            {
                PageSetup2Dialog dialog = null;
                using (DpiAwarenessContext.Activate())
                {
                    dialog = new PageSetup2Dialog(this);
                }
                using (dialog)
                {
                    dialog.CaptionText = "Page Setup";
                    dialog.Init(UIContainer);
                    dialog.ApplyTheme(theme);
                    dialog.SetWindowPosition();
                    dialog.SetActiveTab(tab, false);
                    dialog.LoadSettings(Model.PrintSettings, Model.MultiSetupMode);
                    if (dialog.ShowDialog(UIContainer.Manager) == DialogResult.OK && dialog.Dirty && ViewPrintPageSetupChanged != null)
                        ViewPrintPageSetupChanged(this, dialog.PrintSettings, dialog.ApplyTo);
                }
            }));
        }
        #endregion Form events

        #region Buttons
        private void CommonButtonClick(object sender, EventArgs e)
        {
            string tag = string.Empty;
            if (sender is Control && ((Control)sender).Tag != null)
                tag = ((Control)sender).Tag.ToString();

            switch (tag)
            {
                case "F1L":
                    // Print: the preview closes and the Print dialog opens.
                    actionNameOnClose = "BriraLin.Word.PrintDialog";
                    DialogResult = DialogResult.OK;
                    PostClose(false);
                    break;
                case "F2L":
                    PrintSetup.OpenPrintOptions();
                    break;
                case "F3L":
                    PopulatePaperMargins();
                    break;
                case "F4L":
                    PopulateOrientation();
                    break;
                case "F5L":
                    PopulatePaperSizes();
                    break;
                case "F6L":
                    MagnificationZoomInOut();
                    UpdateZoomLevelState();
                    break;
                case "F8L":
                    PrintSetup.DisplayRulers = ShowRulerButton.Checked;
                    break;
                case "F9L":
                    PrintSetup.Magnifier = MagnifierButton.Checked;
                    UpdateMagnifier(PointToClient(Control.MousePosition));
                    break;
                case "F10L":
                    // Word shrinks the document by a page; the pages are then read again.
                    PrintSetup.ShrinkOnePage();
                    dirty = true;
                    if (ViewReset != null) ViewReset(this, EventArgs.Empty);
                    break;
                case "FPgUpL":
                    PreviousPage();
                    break;
                case "FPgDnL":
                    NextPage();
                    break;
                case "F12L":
                    ActivateSide(ActiveSides.Right, true);
                    break;
                case "ESCR":
                    ActivateSide(ActiveSides.Left, true);
                    break;
                case "F1R":
                    if (!(sender is SharpButton) || ((SharpButton)sender).IsButtonPressed) DecrementPages();
                    break;
                case "F2R":
                    if (!(sender is SharpButton) || ((SharpButton)sender).IsButtonPressed) IncrementPages();
                    break;
                case "F3R":
                    if (!(sender is SharpButton) || ((SharpButton)sender).IsButtonPressed) DecrementScale();
                    break;
                case "F4R":
                    if (!(sender is SharpButton) || ((SharpButton)sender).IsButtonPressed) IncrementScale();
                    break;
            }
        }

        /// <summary>
        /// A stepper button (pages, scale) steps once when pressed and keeps stepping while held.
        /// </summary>
        private void SharpButtonDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            _clickedButton = sender;
            CommonButtonClick(sender, EventArgs.Empty);
            if (buttonRepeatTimer != null)
            {
                buttonRepeatTimer.Interval = 500;
                buttonRepeatTimer.StartRepeat(sender);
            }
        }

        private void SharpButtonClick(object sender, MouseEventArgs e)
        {
            CommonButtonClick(sender, EventArgs.Empty);
        }

        private void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None || !(sender is SharpButton) || sender != _clickedButton)
            {
                buttonRepeatTimer.StopRepeat();
                return;
            }
            if (buttonRepeatTimer.Interval != 50) buttonRepeatTimer.Interval = 50;
            CommonButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// F7 steps through the zoom presets: 100%, One Page, Multiple Pages, Page Width, 70%.
        /// </summary>
        private void F7ButtonL_ClickButtonArea(object sender, MouseEventArgs e)
        {
            int level = (int)currentZoomLevel + 1;
            if (level < (int)PrintSetup.DocumentZoomLevels.Zoom100 || level > (int)PrintSetup.DocumentZoomLevels.Zoom70)
                level = (int)PrintSetup.DocumentZoomLevels.Zoom100;
            SetZoomLevel((PrintSetup.DocumentZoomLevels)level);
        }

        /// <summary>
        /// The zoom presets stand beside F7; its box draws nothing of its own.
        /// </summary>
        private void F7ShadowBoxL_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
        }

        private void ZoomToPageButton_OnFKeyClicked(object sender, EventArgs e)
        {
            SetZoomLevel(PrintSetup.DocumentZoomLevels.ZoomOnePage, true);
        }
        #endregion Buttons

        #region Pages and zoom boxes
        private void scaleTrackBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (backColorTimer != null && backColorTimer.Enabled)
            {
                backColorTimer.Stop();
                activePanelColor = Color.FromArgb(255, activePanelColor);
                inactivePanelColor = Color.FromArgb(255, inactivePanelColor);
                dialogPanelLeft.BackColor = inactivePanelColor;
                dialogPanelPreview.BackColor = activePanelColor;
            }
            textBoxScale.Text = SetPageScale(e.NewValue.ToString());
            textBoxScale.Update();
            UpdateZoomLevelState();
        }

        private void textBoxScale_Enter(object sender, EventArgs e)
        {
            // The percent sign is stripped while editing. ResetTextClick puts it back.
            textBoxScale.Text = textBoxScale.Text.Replace("%", string.Empty);
            BeginInvoke(new MethodInvoker(delegate { textBoxScale.SelectAll(); }));
        }

        private void textBoxPages_Enter(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(delegate { textBoxPages.SelectAll(); }));
        }

        private void docPagesViewer_OnBeforePageChanged(object sender, int pageNumber)
        {
        }

        /// <summary>
        /// Scrolling the viewer to another page shows its number.
        /// </summary>
        private void docPagesViewer_OnPageChanged(object sender, int pageNumber)
        {
            textBoxPages.Text = pageNumber.ToString();
            Model.CurrentPage = pageNumber;
        }

        /// <summary>
        /// A page about to be shown gets its image; pages are read from Word when first needed.
        /// </summary>
        private void docPagesViewer_OnBeforePageShow(object sender, PictureBox pictureBox, int imageIndex)
        {
            if (Model.PagesList == null || imageIndex < 0 || imageIndex >= Model.PagesList.Count)
                return;
            DocPageImageDescriptor page = Model.PagesList[imageIndex];
            page.Load();
            if (pictureBox.Image != page.Image)
                pictureBox.Image = page.Image;
        }

        private void DropdownForm_OnPopupOpened(object sender, EventArgs e)
        {
            ddButtonF3.Enabled = false;
            ddButtonF4.Enabled = false;
            ddButtonF5.Enabled = false;
        }

        private void DropdownForm_OnPopupClosed(object sender, EventArgs e)
        {
            ActiveControl = activeSide == ActiveSides.Right ? (Control)dialogPanelPreview : dialogPanelLeft;
            Activate();
            bool left = activeSide == ActiveSides.Left;
            ddButtonF3.Enabled = left;
            ddButtonF4.Enabled = left;
            ddButtonF5.Enabled = left;
        }
        #endregion Pages and zoom boxes

        #region Keys
        /// <summary>
        /// ESC is the dialog's own (ProcessKeyDown), because on the page and zoom side it only goes
        /// back.
        /// </summary>
        public override DialogCaption EscapeCaption
        {
            get { return null; }
        }

        /// <summary>
        /// Function keys act on the side that is active: on the page setup side F1 prints, F2
        /// opens the options, F3-F5 open their lists, F6 zooms, F7 steps the zoom presets, F8/F9
        /// toggle the ruler and magnifier, F10 shrinks, PgUp/PgDn turn the pages and F12 goes to
        /// the page and zoom side; there F1/F2 turn the pages, F3/F4 step the zoom and Escape goes
        /// back. Escape on the page setup side and Enter close the preview.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (base.ProcessKeyDown(keyData, stillPressed))
                return true;
            if (ActiveControl is TextBox || ActiveControl is TextBoxEx)
            {
                if (keyData == Keys.Escape || keyData == Keys.Return)
                    return false;
            }

            bool left = activeSide == ActiveSides.Left;
            bool right = activeSide == ActiveSides.Right;
            switch (keyData)
            {
                case Keys.Escape:
                    if (!stillPressed)
                    {
                        if (right)
                            ESCButtonR.Highlight(true, EventSource.Keyboard);
                        else
                        {
                            DialogResult = DialogResult.Cancel;
                            PostClose(false);
                        }
                    }
                    return true;
                case Keys.Return:
                    if (!stillPressed)
                        PressEnterButton(EnterButton, null);
                    return true;
                case Keys.F1:
                case Keys.F2:
                case Keys.F3:
                case Keys.F4:
                    if (right)
                    {
                        SharpButton button = keyData == Keys.F1 ? F1ButtonR : keyData == Keys.F2 ? F2ButtonR : keyData == Keys.F3 ? F3ButtonR : F4ButtonR;
                        if (!stillPressed) button.Highlight(true, EventSource.Keyboard);
                        // The steppers step on every key down, so holding the key keeps going (the
                        // button's click steps only while the mouse holds it).
                        if (keyData == Keys.F1) DecrementPages();
                        else if (keyData == Keys.F2) IncrementPages();
                        else if (keyData == Keys.F3) DecrementScale();
                        else IncrementScale();
                    }
                    return true;
                case Keys.PageUp:
                    if (left) PreviousPage();
                    return true;
                case Keys.PageDown:
                    if (left) NextPage();
                    return true;
                case Keys.F5:
                case Keys.F6:
                case Keys.F7:
                case Keys.F8:
                case Keys.F9:
                case Keys.F10:
                case Keys.F12:
                    return true;
            }
            return false;
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            if (base.ProcessKeyUp(keyData))
                return true;

            bool left = activeSide == ActiveSides.Left;
            bool right = activeSide == ActiveSides.Right;
            switch (keyData)
            {
                case Keys.Escape:
                    if (ActiveControl is TextBox || ActiveControl is TextBoxEx)
                        return false;
                    if (right)
                    {
                        ESCButtonR.Highlight(false, EventSource.Keyboard);
                        ESCButtonR.PerformClick();
                    }
                    return true;
                case Keys.F1:
                case Keys.F2:
                case Keys.F3:
                case Keys.F4:
                    if (right)
                    {
                        SharpButton button = keyData == Keys.F1 ? F1ButtonR : keyData == Keys.F2 ? F2ButtonR : keyData == Keys.F3 ? F3ButtonR : F4ButtonR;
                        button.Highlight(false, EventSource.Keyboard);
                    }
                    else if (left)
                    {
                        switch (keyData)
                        {
                            case Keys.F1: CommonButtonClick(PrintPreviewButton, EventArgs.Empty); break;
                            case Keys.F2: CommonButtonClick(OptionsButton, EventArgs.Empty); break;
                            case Keys.F3: if (ddButtonF3.Enabled) CommonButtonClick(ddButtonF3, EventArgs.Empty); break;
                            case Keys.F4: if (ddButtonF4.Enabled) CommonButtonClick(ddButtonF4, EventArgs.Empty); break;
                        }
                    }
                    return true;
                case Keys.F5:
                    if (left && ddButtonF5.Enabled) CommonButtonClick(ddButtonF5, EventArgs.Empty);
                    return true;
                case Keys.F6:
                    if (left) CommonButtonClick(ZoomButton, EventArgs.Empty);
                    return true;
                case Keys.F7:
                    if (left) F7ButtonL.PerformClick();
                    return true;
                case Keys.F8:
                    if (left) ShowRulerButton.Checked = !ShowRulerButton.Checked;
                    return true;
                case Keys.F9:
                    if (left) MagnifierButton.Checked = !MagnifierButton.Checked;
                    return true;
                case Keys.F10:
                    if (left) CommonButtonClick(ShrinkButton, EventArgs.Empty);
                    return true;
                case Keys.F12:
                    if (left) F12ButtonL.PerformClick();
                    return true;
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
            }
            return false;
        }
        #endregion Keys
    }
}
