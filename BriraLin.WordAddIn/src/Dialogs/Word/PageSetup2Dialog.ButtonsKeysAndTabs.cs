using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    internal partial class PageSetup2Dialog : MyFormBase<PageSetup2Model>, IPageSetup2View
    {
        /// <summary>
        /// Message the dialog posts to itself; wParam carries a string allocated with
        /// Marshal.StringToCoTaskMemUni, which the window procedure frees.
        /// </summary>
        private const int WmCustomUser = 21131;

        #region Load / initialize

        /// <summary>
        /// Opened from the print dialog (parentDialog), the dialog shows the settings it was handed
        /// (LoadSettings); otherwise the presenter answers OnLoaded by reading the page setup at the
        /// cursor and the model raises OnInitialize, which fills the controls (Model_OnInitialize).
        /// Only after that is the dialog marked loaded, so filling the controls never counts as an
        /// edit.
        /// </summary>
        private void PageSetupDialog_Load(object sender, EventArgs e)
        {
            dialogHandle = Handle;
            screenWorkingHeight = Screen.FromControl(this).WorkingArea.Height;

            if (parentDialog != null)
                InitializeControls();
            else
                OnLoaded?.Invoke(this, EventArgs.Empty);

            loaded = true;
            dirty = false;

            // A tab asked for before the form was loaded is opened now; without one the dialog
            // opens on the left side of the margins tab.
            SetActiveTab(currentActiveTabPage == ActiveTabPages.None ? ActiveTabPages.MarginsLeft : currentActiveTabPage, false);
        }

        private void Model_OnInitialize(object sender, EventArgs e)
        {
            currentPrintSettings = Model.CurrentPrintSettings;
            // In a document with several page setups the dialog shows the section at the cursor,
            // so the change goes to that section unless the user picks another scope.
            applyToScope = Model.MultiSetupMode ? PrintSetup.ApplyToScope.ThisSection : PrintSetup.ApplyToScope.WholeDocument;
            InitializeControls();
        }

        /// <summary>
        /// Takes the print dialog's settings. In a document with several page setups they are
        /// those of the section at the cursor, so the change goes to that section unless the user
        /// picks another scope.
        /// </summary>
        public void LoadSettings(PrintSetup.PrintSettings printSettings, bool multiSetupMode)
        {
            currentPrintSettings = printSettings;
            applyToScope = multiSetupMode ? PrintSetup.ApplyToScope.ThisSection : PrintSetup.ApplyToScope.WholeDocument;
        }

        /// <summary>
        /// Fills every section from currentPrintSettings. Margins and size are kept in portrait
        /// terms in defaultMargins/defaultSize (see OnMarginTopValueChanged), so they are turned
        /// back from the page's orientation first.
        /// </summary>
        private void InitializeControls()
        {
            RectangleF m = currentPrintSettings.Margins;
            SizeF sz = currentPrintSettings.DocumentSize;
            if (currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait)
            {
                defaultMargins = RectangleF.FromLTRB(m.Left, m.Top, m.Right, m.Bottom);
                defaultSize = new SizeF(sz.Width, sz.Height);
            }
            else
            {
                defaultMargins = RectangleF.FromLTRB(m.Right, m.Bottom, m.Left, m.Top);
                defaultSize = new SizeF(sz.Height, sz.Width);
            }

            string unit = PrintSetup.IsMetricUnits ? "cm" : "in";
            cmLabel1.Text = unit;
            cmLabel2.Text = unit;
            cmLabel3.Text = unit;
            cmLabel4.Text = unit;
            paperWidthLabel.Text = unit;
            paperHeightLabel.Text = unit;

            // Sets the size and margin boxes from the defaults and highlights the orientation.
            SetOrientation(currentPrintSettings.Orientation, true);

            gutterText.Text = currentPrintSettings.Gutter.ToString();
            SetGutterPos(currentPrintSettings.GutterPos, true, true);
            UpdateMultiplePages(true);

            PaperSizeValue.Text = GetStandardPaperSizeName(currentPrintSettings.DocumentSize);
            InitializePaperSources();

            headerText.Text = currentPrintSettings.Header.ToString();
            footerText.Text = currentPrintSettings.Footer.ToString();
            SetSectionStart(currentPrintSettings.SectionStart, true, true);
            SetVerticalAlignment(currentPrintSettings.VerticalAlignment, true, true);
            diffOddEvenPageCheck.Checked = currentPrintSettings.OddAndEvenPagesHeaderFooter;
            diffFirstPageCheck.Checked = currentPrintSettings.DifferentFirstPageHeaderFooter;

            SetApplyTo(applyToScope, true);
            UpdatePreviewPanel();
        }

        /// <summary>
        /// Shows one row per tray of the active printer (at most seven) in both tray lists and
        /// highlights the trays of the page setup.
        /// </summary>
        private void InitializePaperSources()
        {
            paperSources.Clear();
            string[] names = new string[] { "Default tray" };
            if (currentPrintSettings.ActivePrinter != null)
            {
                paperSources.AddRange(currentPrintSettings.ActivePrinter.PageSources);
                names = currentPrintSettings.ActivePrinter.PageSourceNames;
            }
            else
            {
                paperSources.Add(WdPaperTray.wdPrinterDefaultBin);
            }

            DialogPanel[] panels1 = { paperSource1Panel1, paperSource1Panel2, paperSource1Panel3, paperSource1Panel4, paperSource1Panel5, paperSource1Panel6, paperSource1Panel7 };
            SimpleLabel[] labels1 = { paperSource1Label1, paperSource1Label2, paperSource1Label3, paperSource1Label4, paperSource1Label5, paperSource1Label6, paperSource1Label7 };
            DialogPanel[] panels2 = { paperSource2Panel1, paperSource2Panel2, paperSource2Panel3, paperSource2Panel4, paperSource2Panel5, paperSource2Panel6, paperSource2Panel7 };
            SimpleLabel[] labels2 = { paperSource2Label1, paperSource2Label2, paperSource2Label3, paperSource2Label4, paperSource2Label5, paperSource2Label6, paperSource2Label7 };
            for (int i = 0; i < panels1.Length; i++)
            {
                bool visible = i < paperSources.Count && i < names.Length;
                panels1[i].Visible = visible;
                panels2[i].Visible = visible;
                if (visible)
                {
                    labels1[i].Text = names[i];
                    labels2[i].Text = names[i];
                }
            }

            SetPaperSourceFirstPage(Math.Max(0, paperSources.IndexOf(currentPrintSettings.FirstPageTray)), true, true);
            SetPaperSourceOtherPages(Math.Max(0, paperSources.IndexOf(currentPrintSettings.OtherPageTray)), true, true);
        }

        #endregion

        #region Apply / close

        /// <summary>
        /// OK: a value still being typed is taken first, then the presenter applies the settings
        /// (when something changed) and the dialog closes. The print dialog instead reads Dirty,
        /// PrintSettings and ApplyTo once the dialog has closed.
        /// </summary>
        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            ActiveControl = null;

            if (dirty && parentDialog == null)
            {
                OnApplySettings?.Invoke(this, currentPrintSettings, applyToScope);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void OnDialogClosed()
        {
            OnUnloaded?.Invoke(this, EventArgs.Empty);
        }

        public bool Dirty { get { return dirty; } }

        public PrintSetup.PrintSettings PrintSettings { get { return currentPrintSettings; } }

        public PrintSetup.ApplyToScope ApplyTo { get { return applyToScope; } }

        private void ApplyToClick(object sender, EventArgs e)
        {
            var label = sender as SimpleLabel;
            if (label != null && label.Tag != null)
            {
                SetApplyTo((PrintSetup.ApplyToScope)Convert.ToInt32(label.Tag), false);
            }
        }

        /// <summary>
        /// The three tabs each show the same scope choice; all three lists are highlighted
        /// together so they always agree.
        /// </summary>
        private void SetApplyTo(PrintSetup.ApplyToScope scope, bool initialize)
        {
            if (!initialize && applyToScope != scope) dirty = true;
            applyToScope = scope;

            DialogPanel[] groups = { applyToPanel1, applyToPanel2, applyToPanel3 };
            DialogPanel[,] panels = { { applyToPanel11, applyToPanel12, applyToPanel13 },
                                      { applyToPanel21, applyToPanel22, applyToPanel23 },
                                      { applyToPanel31, applyToPanel32, applyToPanel33 } };
            SimpleLabel[,] labels = { { applyToLabel11, applyToLabel12, applyToLabel13 },
                                      { applyToLabel21, applyToLabel22, applyToLabel23 },
                                      { applyToLabel31, applyToLabel32, applyToLabel33 } };
            for (int g = 0; g < 3; g++)
            {
                for (int i = 0; i < 3; i++)
                {
                    bool selected = i == (int)scope;
                    panels[g, i].BackColor = selected ? Color.Yellow : groups[g].BackColor;
                    labels[g, i].ShowBorder = selected;
                }
            }
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Every F-key button and the section buttons (F12/ESC) come here, keyed by their Tag.
        /// </summary>
        private void CommonButtonClick(object sender, EventArgs e)
        {
            string tag = string.Empty;
            if (sender is SharpButton)
                tag = ((sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString());

            switch (tag)
            {
                // Sections
                case "MarginsLeftF12":
                    ActivateSide(ActiveTabPages.MarginsRight, true, Point.Empty);
                    break;
                case "MarginsRightESC":
                    ActivateSide(ActiveTabPages.MarginsLeft, true, Point.Empty);
                    break;
                case "MarginsRightF12":
                case "LayoutESC":
                    SetActiveTab(ActiveTabPages.Paper, true);
                    break;
                case "PaperESC":
                    SetActiveTab(lastMarginsTabSection, true);
                    break;
                case "PaperF12":
                    SetActiveTab(ActiveTabPages.Layout, true);
                    break;

                // Margins, left side
                case "F1MarginsLeft":
                    DecrementMarginTop();
                    break;
                case "F2MarginsLeft":
                    IncrementMarginTop();
                    break;
                case "F3MarginsLeft":
                    DecrementMarginLeft();
                    break;
                case "F4MarginsLeft":
                    IncrementMarginLeft();
                    break;
                case "F5MarginsLeft":
                    DecrementMarginRight();
                    break;
                case "F6MarginsLeft":
                    IncrementMarginRight();
                    break;
                case "F7MarginsLeft":
                    DecrementMarginBottom();
                    break;
                case "F8MarginsLeft":
                    IncrementMarginBottom();
                    break;

                // Margins, right side
                case "F1Gutter":
                    DecrementGutter();
                    break;
                case "F2Gutter":
                    IncrementGutter();
                    break;
                case "F3GutterPosition":
                    if (gutterPosPanel.Enabled)
                    {
                        switch (currentPrintSettings.GutterPos)
                        {
                            case WdGutterStyle.wdGutterPosLeft:
                                SetGutterPos(WdGutterStyle.wdGutterPosTop, false, false);
                                break;
                            case WdGutterStyle.wdGutterPosTop:
                                SetGutterPos(WdGutterStyle.wdGutterPosRight, false, false);
                                break;
                            default:
                                SetGutterPos(WdGutterStyle.wdGutterPosLeft, false, false);
                                break;
                        }
                    }
                    break;
                case "F4Orientation":
                    if (portraitPanel.Enabled)
                    {
                        SetOrientation(currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait ?
                            WdOrientation.wdOrientLandscape : WdOrientation.wdOrientPortrait, false);
                        UpdatePreviewPanel();
                    }
                    break;
                case "F5MultiplePages":
                    // Normal, mirror margins, 2 pages per sheet, book fold, and round again.
                    int layout = currentPrintSettings.MirrorMargins ? 1 : currentPrintSettings.TwoPagesOnOne ? 2 : currentPrintSettings.BookFold ? 3 : 0;
                    SimpleLabel[] layouts = { multiplePagesLabel1, multiplePagesLabel2, multiplePagesLabel3, multiplePagesLabel4 };
                    MultiplePagesClick(layouts[(layout + 1) % layouts.Length], EventArgs.Empty);
                    break;
                case "F6ApplyTo":
                case "F9ApplyTo":
                    SetApplyTo((PrintSetup.ApplyToScope)(((int)applyToScope + 1) % 3), false);
                    break;

                // Paper
                case "F1PaperSize":
                case "F2PaperSize":
                    Win32.PostMessage(dialogHandle, (uint)WmCustomUser, Marshal.StringToCoTaskMemUni(tag), IntPtr.Zero);
                    break;
                case "F3PaperWidth":
                    DecrementPaperWidth();
                    break;
                case "F4PaperWidth":
                    IncrementPaperWidth();
                    break;
                case "F5PaperHeight":
                    DecrementPaperHeight();
                    break;
                case "F6PaperHeight":
                    IncrementPaperHeight();
                    break;
                case "F7PaperSource":
                    if (paperSources.Count > 0)
                        SetPaperSourceFirstPage((paperSources.IndexOf(currentPrintSettings.FirstPageTray) + 1) % paperSources.Count, false, false);
                    break;
                case "F8PaperSource":
                    if (paperSources.Count > 0)
                        SetPaperSourceOtherPages((paperSources.IndexOf(currentPrintSettings.OtherPageTray) + 1) % paperSources.Count, false, false);
                    break;
                case "F10PrintOptions":
                    PrintSetup.OpenPrintOptions();
                    break;

                // Layout
                case "F1SectionStart":
                    WdSectionStart[] starts = { WdSectionStart.wdSectionContinuous, WdSectionStart.wdSectionNewColumn,
                        WdSectionStart.wdSectionNewPage, WdSectionStart.wdSectionEvenPage, WdSectionStart.wdSectionOddPage };
                    SetSectionStart(starts[(Array.IndexOf(starts, currentPrintSettings.SectionStart) + 1) % starts.Length], false, false);
                    break;
                case "F2DiffOddEven":
                    diffOddEvenPageCheck.Checked = !diffOddEvenPageCheck.Checked;
                    diffOddEvenPageCheck_Click(diffOddEvenPageCheck, EventArgs.Empty);
                    break;
                case "F3DiffFirstPage":
                    diffFirstPageCheck.Checked = !diffFirstPageCheck.Checked;
                    diffFirstPageCheck_Click(diffFirstPageCheck, EventArgs.Empty);
                    break;
                case "F4Header":
                    IncrementLayoutHeader();
                    break;
                case "F5Header":
                    DecrementLayoutHeader();
                    break;
                case "F6Footer":
                    IncrementLayoutFooter();
                    break;
                case "F7Footer":
                    DecrementLayoutFooter();
                    break;
                case "F8VerticalAlign":
                    WdVerticalAlignment[] aligns = { WdVerticalAlignment.wdAlignVerticalTop, WdVerticalAlignment.wdAlignVerticalCenter,
                        WdVerticalAlignment.wdAlignVerticalJustify, WdVerticalAlignment.wdAlignVerticalBottom };
                    SetVerticalAlignment(aligns[(Array.IndexOf(aligns, currentPrintSettings.VerticalAlignment) + 1) % aligns.Length], false, false);
                    break;
                case "F10LineNumbers":
                    // The add-in has no line numbers dialog of its own; the ribbon's line numbering
                    // commands set it.
                    break;
                case "F11Borders":
                    PrintSetup.OpenBordersDialog();
                    break;
            }
        }

        /// <summary>
        /// Switches the margins tab between its left and right side.
        /// </summary>
        private void ActivateSide(ActiveTabPages side, bool smooth, Point pt)
        {
            if (currentActiveTabIndex != 0 || currentActiveTabPage == side) return;
            if (side != ActiveTabPages.MarginsLeft && side != ActiveTabPages.MarginsRight) return;

            currentActiveTabPage = side;
            lastMarginsTabSection = side;
            SetTabState(0, side, true);
        }

        #endregion

        #region Text boxes

        /// <summary>
        /// A typed value is taken when it is a number from 0 to 99.99; anything else puts the
        /// stored value back.
        /// </summary>
        private void ApplyTextClick(object sender, bool textChanged, ref string text)
        {
            string tag = (string)((Control)sender).Tag;
            float value;
            if (!float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) || value < 0 || value > 99.99f)
            {
                text = GetTextValue(tag);
                ActiveControl = null;
                return;
            }

            text = value.ToString();
            if (textChanged)
            {
                switch (tag)
                {
                    case "TopMargins":
                        topMarginsText.Text = text;
                        OnMarginTopValueChanged();
                        break;
                    case "LeftMargins":
                        leftMarginsText.Text = text;
                        OnMarginLeftValueChanged();
                        break;
                    case "RightMargins":
                        rightMarginsText.Text = text;
                        OnMarginRightValueChanged();
                        break;
                    case "BottomMargins":
                        bottomMarginsText.Text = text;
                        OnMarginBottomValueChanged();
                        break;
                    case "Gutter":
                        currentPrintSettings.Gutter = value;
                        dirty = true;
                        break;
                    case "PaperWidth":
                        paperWidthTextBox.Text = text;
                        OnPaperSizeChanged();
                        checkPageSizeNameTimer.Stop();
                        checkPageSizeNameTimer.Start();
                        UpdatePreviewPanel();
                        break;
                    case "PaperHeight":
                        paperHeightTextBox.Text = text;
                        OnPaperSizeChanged();
                        checkPageSizeNameTimer.Stop();
                        checkPageSizeNameTimer.Start();
                        UpdatePreviewPanel();
                        break;
                    case "Header":
                        currentPrintSettings.Header = value;
                        dirty = true;
                        break;
                    case "Footer":
                        currentPrintSettings.Footer = value;
                        dirty = true;
                        break;
                }
            }
            ActiveControl = null;
        }

        private void ResetTextClick(object sender, ref string text)
        {
            text = GetTextValue((string)((Control)sender).Tag);
            ActiveControl = null;
        }

        /// <summary>
        /// The stored value of a text box, as the box shows it (margins and size on screen, that
        /// is in the page's orientation).
        /// </summary>
        private string GetTextValue(string tag)
        {
            bool portrait = currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait;
            switch (tag)
            {
                case "TopMargins":
                    return currentPrintSettings.Margins.Top.ToString();
                case "LeftMargins":
                    return currentPrintSettings.Margins.Left.ToString();
                case "RightMargins":
                    return currentPrintSettings.Margins.Right.ToString();
                case "BottomMargins":
                    return currentPrintSettings.Margins.Bottom.ToString();
                case "Gutter":
                    return currentPrintSettings.Gutter.ToString();
                case "PaperWidth":
                    return (portrait ? defaultSize.Width : defaultSize.Height).ToString();
                case "PaperHeight":
                    return (portrait ? defaultSize.Height : defaultSize.Width).ToString();
                case "Header":
                    return currentPrintSettings.Header.ToString();
                case "Footer":
                    return currentPrintSettings.Footer.ToString();
            }
            return string.Empty;
        }

        #endregion

        #region Paper size list

        private void ShowPaperSizes()
        {
            PrintSetup.Printer printer = currentPrintSettings.ActivePrinter;
            if (printer == null) return;
            List<PaperSize> sizes = printer.PaperSizes;
            if (sizes == null || sizes.Count == 0) return;

            if (rollFormPaperSize == null)
            {
                rollFormPaperSize = new RollForm();
                rollFormPaperSize.Tag = "F1PaperSize";
                rollFormPaperSize.ItemOnPageCount = 10;
                rollFormPaperSize.EnableSelectionHover = true;
                rollFormPaperSize.UpButton.Text = "F1 Paper size:";
                rollFormPaperSize.UpFKey = Keys.F1;
                rollFormPaperSize.DownButton.Text = "F2 Paper size:";
                rollFormPaperSize.DownFKey = Keys.F2;
                rollFormPaperSize.Init(UIContainer);
                rollFormPaperSize.ApplyTheme(theme);
                rollFormPaperSize.OnPopupOpened += RollPaperSize_OnPopupOpened;
                rollFormPaperSize.OnPopupClosed += RollPaperSize_OnPopupClosed;
                rollFormPaperSize.OnItemClick += RollPaperSize_OnItemClick;
            }

            int selected = -1;
            try
            {
                rollFormPaperSize.BeginLayout();
                rollFormPaperSize.RemoveAll(true);
                for (int i = 0; i < sizes.Count; i++)
                {
                    var popupItem = new PopupTextButton();
                    popupItem.BorderedSelection = true;
                    popupItem.ItemText.Text = sizes[i].PaperName;
                    popupItem.Tag = sizes[i];
                    popupItem.Init(rollFormPaperSize);
                    popupItem.ApplyTheme(theme);
                    rollFormPaperSize.AddItem(popupItem);
                    if (sizes[i].PaperName == PaperSizeValue.Text) selected = i;
                }
            }
            finally
            {
                rollFormPaperSize.EndLayout(paperSizePanel, (paperSizePanel.Height * -1), -1);
            }
            rollFormPaperSize.SelectedItemIndex = selected;
            rollFormPaperSize.ShowPopup(this);
        }

        #endregion

        /// <summary>
        /// Handles the messages the dialog posts to itself (see WmCustomUser).
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WmCustomUser)
            {
                string text = Marshal.PtrToStringUni(m.WParam);
                Marshal.FreeCoTaskMem(m.WParam);
                switch (text)
                {
                    case "F1PaperSize":
                    case "F2PaperSize":
                        ShowPaperSizes();
                        break;
                    case "UpdatePreviewPanel":
                        UpdatePreview();
                        break;
                }
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Draws the preview page with the current size and margins (in hundredths, the units
        /// PagePreviewPanel works in), in the page's orientation.
        /// </summary>
        private void UpdatePreview()
        {
            bool portrait = currentPrintSettings.Orientation == WdOrientation.wdOrientPortrait;
            float w = portrait ? defaultSize.Width : defaultSize.Height;
            float h = portrait ? defaultSize.Height : defaultSize.Width;
            RectangleF mg = currentPrintSettings.Margins;
            marginsPagePreview.SetMargins(new Padding((int)(mg.Left * 100), (int)(mg.Top * 100), (int)(mg.Right * 100), (int)(mg.Bottom * 100)),
                new Size((int)(w * 100), (int)(h * 100)), portrait);
        }

        #region Keys

        /// <summary>
        /// Enter confirms the dialog (inside a text box it only ends the edit), F12 moves to the
        /// next section and ESC back to the previous one; ESC on the first section closes the
        /// dialog as usual, and ESC in a text box is the box's. The function keys act when they
        /// are released (ProcessKeyUp).
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (!stillPressed && !animationStarted)
            {
                switch (keyData)
                {
                    case Keys.Return:
                        if (ActiveControl is SimpleTextBox)
                        {
                            // Leaving the box applies the value.
                            ActiveControl = null;
                            return true;
                        }
                        PressEnterButton(EnterButton, () => EnterButton_ClickButtonArea(EnterButton, null));
                        return true;
                    case Keys.F12:
                        switch (currentActiveTabPage)
                        {
                            case ActiveTabPages.MarginsLeft:
                                MarginsLeftF12Button.PerformClick();
                                return true;
                            case ActiveTabPages.MarginsRight:
                                MarginsRightF12Button.PerformClick();
                                return true;
                            case ActiveTabPages.Paper:
                                PaperF12Button.PerformClick();
                                return true;
                        }
                        break;
                    case Keys.Escape:
                        // A focused text box keeps Escape for itself: it puts its text back.
                        if (ActiveControl is SimpleTextBox)
                            return false;
                        switch (currentActiveTabPage)
                        {
                            case ActiveTabPages.MarginsRight:
                                MarginsRightESCButton.PerformClick();
                                return true;
                            case ActiveTabPages.Paper:
                                PaperESCButton.PerformClick();
                                return true;
                            case ActiveTabPages.Layout:
                                LayoutESCButton.PerformClick();
                                return true;
                        }
                        break;
                }
            }
            return base.ProcessKeyDown(keyData, stillPressed);
        }

        #endregion

        #region Tabs

        private void SetTabState(int tabIndex, ActiveTabPages tabPage, bool active)
        {
            ExpandCollapsePanel tab = tabIndex == 0 ? marginsTab : tabIndex == 1 ? paperTab : layoutTab;
            if (active)
            {
                switch (tabPage)
                {
                    case ActiveTabPages.MarginsLeft:
                    case ActiveTabPages.MarginsRight:
                        bool left = tabPage == ActiveTabPages.MarginsLeft;
                        marginsBackPanel.BackColor = inactivePanelColor;
                        marginsLeftPanel.BackColor = left ? activePanelColor : inactivePanelColor;
                        marginsRightPanel.BackColor = left ? inactivePanelColor : activePanelColor;
                        MarginsLeftF12Button.Visible = left;
                        MarginsRightESCButton.Visible = !left;
                        MarginsRightF12Button.Visible = !left;
                        ActivateSideControls(tabPage);
                        SetActiveControl(marginsBackPanel);
                        break;
                    case ActiveTabPages.Paper:
                        paperBackPanel.BackColor = activePanelColor;
                        SetActiveControl(paperBackPanel);
                        break;
                    case ActiveTabPages.Layout:
                        layoutBackPanel.BackColor = activePanelColor;
                        SetActiveControl(layoutBackPanel);
                        break;
                }

                tab.HeaderControl.BackColor = activePanelColor;
                tab.HeaderControl.BackColorStart = controlBackColorStart;
                tab.HeaderControl.BackColorEnd = controlBackColorStart;
                tab.HeaderControl.EnableShadow = false;
            }
            else
            {
                tab.HeaderControl.BackColor = inactivePanelColor;
                tab.HeaderControl.BackColorStart = Color.Black;
                tab.HeaderControl.BackColorEnd = Color.Black;
                tab.HeaderControl.EnableShadow = false;
            }
        }

        /// <summary>
        /// Setting ActiveControl can throw while the form is still being shown; focus then stays
        /// where it was.
        /// </summary>
        private void SetActiveControl(Control control)
        {
            try
            {
                ActiveControl = control;
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }

        private DialogPanel GetTabBackPanel(ExpandCollapsePanel tab)
        {
            switch ((string)tab.Tag)
            {
                case "Margins":
                    return marginsBackPanel;
                case "Paper":
                    return paperBackPanel;
                case "Layout":
                    return layoutBackPanel;
            }
            return null;
        }

        private PictureBox GetTabImage(ExpandCollapsePanel tab)
        {
            switch ((string)tab.Tag)
            {
                case "Margins":
                    return marginsTabImage;
                case "Paper":
                    return paperTabImage;
                case "Layout":
                    return layoutTabImage;
            }
            return null;
        }

        private int GetTabIndex(ExpandCollapsePanel tab)
        {
            switch ((string)tab.Tag)
            {
                case "Margins":
                    return 0;
                case "Paper":
                    return 1;
                case "Layout":
                    return 2;
            }
            return -1;
        }

        /// <summary>
        /// Any expand request is cancelled while an animation runs or when the tab is already open.
        /// </summary>
        private void BeforeExpandCollapseHandler(object sender, BeforeExpandCollapseEventArgs e)
        {
            if (animationStarted)
            {
                e.Cancel = true;
                return;
            }

            var ecob = (ExpandCollapsePanel)sender;
            if (ecob.IsExpanded)
            {
                e.Cancel = true;
                return;
            }

            DialogPanel panel = ecob.Tag is string ? GetTabBackPanel(ecob) : null;
            if (panel != null) panel.Visible = true;

            // The tab open before this change is captured and hidden when the animation starts.
            if (marginsTab.IsExpanded) prevActiveTab = marginsTab;
            else if (paperTab.IsExpanded) prevActiveTab = paperTab;
            else if (layoutTab.IsExpanded) prevActiveTab = layoutTab;
        }

        /// <summary>
        /// Only expansions change the active tab; each tab comes back in the section last used on
        /// it.
        /// </summary>
        private void ExpandCollapseHandler(object sender, ExpandCollapseEventArgs e)
        {
            var ecob = (ExpandCollapsePanel)sender;
            if (!e.IsExpanded || !(ecob.Tag is string)) return;

            int activeIndex = GetTabIndex(ecob);
            switch (activeIndex)
            {
                case 0:
                    if (currentActiveTabPage != ActiveTabPages.MarginsLeft && currentActiveTabPage != ActiveTabPages.MarginsRight)
                        currentActiveTabPage = lastMarginsTabSection;
                    break;
                case 1:
                    if (currentActiveTabPage != ActiveTabPages.Paper) currentActiveTabPage = lastPaperTabSection;
                    break;
                case 2:
                    if (currentActiveTabPage != ActiveTabPages.Layout) currentActiveTabPage = lastLayoutTabSection;
                    break;
            }

            if (activeIndex > -1)
            {
                // The other tabs are shown inactive, the opened one active.
                for (int i = 0; i < 3; i++)
                {
                    if (i != activeIndex) SetTabState(i, ActiveTabPages.None, false);
                }
                currentActiveTabIndex = activeIndex;
                SetTabState(currentActiveTabIndex, currentActiveTabPage, true);
            }
        }

        /// <summary>
        /// Snapshots of the outgoing and incoming tab are shown while the animation runs; the
        /// busy flag keeps other switches out until it stops.
        /// </summary>
        private void AnimationStartedHandler(object sender, EventArgs e)
        {
            animationStarted = true;

            if (prevActiveTab != null && prevActiveTab.Tag is string)
            {
                DialogPanel panel = GetTabBackPanel(prevActiveTab);
                PictureBox image = GetTabImage(prevActiveTab);
                SetTabState(GetTabIndex(prevActiveTab), ActiveTabPages.None, false);
                if (panel != null && image != null && panel.Width > 0 && panel.Height > 0)
                {
                    inactiveAnimationImage = new Bitmap(panel.Width, panel.Height);
                    panel.DrawToBitmap(inactiveAnimationImage, new Rectangle(0, 0, panel.Width, panel.Height));
                    image.Image = inactiveAnimationImage;
                    image.Visible = true;
                    panel.Visible = false;
                }
            }

            var ecob = (ExpandCollapsePanel)sender;
            if (ecob.Tag is string)
            {
                DialogPanel panel = GetTabBackPanel(ecob);
                PictureBox image = GetTabImage(ecob);
                switch (GetTabIndex(ecob))
                {
                    case 0:
                        SetTabState(0, lastMarginsTabSection, true);
                        break;
                    case 1:
                        SetTabState(1, lastPaperTabSection, true);
                        break;
                    case 2:
                        SetTabState(2, lastLayoutTabSection, true);
                        break;
                }
                if (panel != null && image != null && panel.Width > 0 && panel.Height > 0)
                {
                    activeAnimationImage = new Bitmap(panel.Width, panel.Height);
                    panel.DrawToBitmap(activeAnimationImage, new Rectangle(0, 0, panel.Width, panel.Height));
                    image.Image = activeAnimationImage;
                    image.Visible = true;
                    panel.Visible = false;
                }
            }
        }

        /// <summary>
        /// The old tab shrinks by the step the new one grows, and is closed when the animation
        /// completes.
        /// </summary>
        private void AnimationProgressHandler(object sender, AnimationProgressEventArgs e)
        {
            if (e.IsExpanding && prevActiveTab != null)
            {
                if (e.IsCompleted)
                {
                    prevActiveTab.UseAnimation = false;
                    prevActiveTab.IsExpanded = false;
                    prevActiveTab.UseAnimation = true;
                }
                else
                {
                    prevActiveTab.Height -= e.Delta;
                }
            }
        }

        /// <summary>
        /// The snapshots are hidden and the real panel of the opened tab is shown again.
        /// </summary>
        private void AnimationStoppedHandler(object sender, EventArgs e)
        {
            if (prevActiveTab != null && prevActiveTab.Tag is string)
            {
                PictureBox image = GetTabImage(prevActiveTab);
                if (image != null) image.Visible = false;
            }

            var ecob = (ExpandCollapsePanel)sender;
            if (ecob.Tag is string)
            {
                DialogPanel panel = GetTabBackPanel(ecob);
                PictureBox image = GetTabImage(ecob);
                if (panel != null) panel.Visible = true;
                if (image != null) image.Visible = false;
            }

            prevActiveTab = null;
            marginsTab.LayoutLocked = false;
            paperTab.LayoutLocked = false;
            layoutTab.LayoutLocked = false;
            animationStarted = false;
            flowPanel.Invalidate();
        }

        private void flowPanel_LayoutCreate(object sender, LayoutCreateEventArgs e)
        {
            e.LayoutEngine = new BriraLin.Controls.FlowCommonLayoutLayout();
        }

        #endregion
    }
}
