using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// The add-in's Print dialog: the settings side (Left: copies, printer, range, pages, sides,
    /// collation, orientation, paper, margins, pages per sheet) and the preview side (Right: page
    /// and zoom). Enter prints the document through the presenter.
    /// </summary>
    [PresenterBinding(typeof(PrintPresenter))]
    internal partial class PrintDialog
    {
        #region colors
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlBackColorStart;
        private Color controlBackColorEnd;
        private Color controlForeColor;
        private Color controlInactiveBackColorStart;
        private Color controlInactiveBackColorEnd;
        private Color activePanelColor;
        private Color inactivePanelColor;
        private Color line3DStartColor;
        private Color line3DEndColor;
        private Color line3DInactiveStartColor;
        private Color line3DInactiveEndColor;
        private Color controlBorderInnerColor;
        #endregion

        private bool loaded = false;
        private Timer backColorTimer = null;
        private KeyRepeater buttonRepeatTimer = null;
        private ActiveSides activeSide = ActiveSides.None;
        /// <summary>
        /// The stepper button the mouse pressed last; a hotkey clears it.
        /// </summary>
        private object clickedButton = null;
        /// <summary>
        /// Set when the active printer changes, so the paper sizes list is rebuilt for it.
        /// </summary>
        private bool printerWasChanged = true;
        // Preview zoom and page grid to restore before the first load; a saved orientation of -1
        // or a scale of 0 means nothing is restored.
        private uint savedScale = 0;
        private int savedPageRowsCount = 0;
        private int savedPageColumnsCount = 0;
        private int savedOrientation = -1;

        private DropDownForm dropdownFormPrinters = null;
        private DropDownForm dropdownFormSettings = null;
        private DropDownForm dropdownFormPrintSided = null;
        private DropDownForm dropdownFormCollated = null;
        private DropDownForm dropdownFormPortrait = null;
        private DropDownForm dropdownFormPaperSize = null;
        private DropDownForm dropdownFormMargins = null;
        private DropDownForm dropdownFormPagesPerSheet = null;

        public PrintDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Raised before anything is released, so a handler can still read the model.
                if (ViewFinalize != null) ViewFinalize(this, EventArgs.Empty);
                if (backColorTimer != null)
                {
                    backColorTimer.Stop();
                    backColorTimer.Dispose();
                    backColorTimer = null;
                }
                if (buttonRepeatTimer != null)
                {
                    buttonRepeatTimer.StopRepeat();
                    buttonRepeatTimer.Dispose();
                    buttonRepeatTimer = null;
                }
                // The drop-down forms are separate forms, so closing this dialog does not release
                // them.
                foreach (DropDownForm form in new DropDownForm[] { dropdownFormPrinters, dropdownFormSettings, dropdownFormPrintSided,
                    dropdownFormCollated, dropdownFormPortrait, dropdownFormPaperSize, dropdownFormMargins, dropdownFormPagesPerSheet })
                {
                    if (form != null)
                        form.Dispose();
                }
                dropdownFormPrinters = null;
                dropdownFormSettings = null;
                dropdownFormPrintSided = null;
                dropdownFormCollated = null;
                dropdownFormPortrait = null;
                dropdownFormPaperSize = null;
                dropdownFormMargins = null;
                dropdownFormPagesPerSheet = null;
                if (Model != null && Model.PagesList != null)
                {
                    foreach (DocPageImageDescriptor desc in Model.PagesList)
                    {
                        desc.Dispose();
                    }
                    Model.PagesList.Clear();
                }
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// base.Init comes first so the host container is set before the child controls are bound
        /// to this form. Sets up every object that Dispose releases.
        /// </summary>
        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            this.MouseWheel += new MouseEventHandler(WordPrintDialog_MouseWheel);
            ddButtonF3.Init(this, null);
            ddButtonF4.Init(this, null);
            ddButtonF6.Init(this, null);
            ddButtonF7.Init(this, null);
            ddButtonF8.Init(this, null);
            ddButtonF9.Init(this, null);
            ddButtonF10.Init(this, null);
            ddButtonF11.Init(this, null);
            ZoomToPageButton.Init(this, null);

            backColorTimer = new Timer();
            backColorTimer.Interval = 5;
            backColorTimer.Tick += new EventHandler(BackColorTimer_Tick);
            buttonRepeatTimer = new KeyRepeater();
            // Holding a stepper button starts repeating after 500 ms, so a single click is not
            // taken as several.
            buttonRepeatTimer.Interval = 500;
            buttonRepeatTimer.OnRepeat += new EventHandler(ButtonRepeatTimer_OnRepeat);
            // Five digits allow up to 32767 copies; three allow page numbers and scales up to 999.
            textBoxCopies.TextMaxLength = 5;
            textBoxPages.TextMaxLength = 3;
            textBoxScale.TextMaxLength = 3;
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            activePanelColor = theme.GetColorOf(ThemePartNames.PaneActive);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.PaneInActive);
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.ControlHighlightedBackEnd);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.ControlHighlightedBackStart);
            controlBackColorStart = theme.GetColorOf(ThemePartNames.ControlBackStart);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.ControlBackEnd);
            controlForeColor = theme.GetColorOf(ThemePartNames.ControlFore);
            controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.ControlInactiveBackStart);
            controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.ControlInactiveBackEnd);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.ControlBorderOuter);
            line3DStartColor = theme.GetColorOf(ThemePartNames.Edge3DBorderStart);
            line3DEndColor = theme.GetColorOf(ThemePartNames.Edge3DBorderEnd);
            line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Edge3DInactiveBorderStart);
            line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Edge3DInactiveBorderEnd);

            Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold);
            foreach (SharpButton button in new SharpButton[] { F1ButtonL, F2ButtonL, F12ButtonL, F1ButtonR, F2ButtonR, F3ButtonR, F4ButtonR, EnterButton })
            {
                InitializeButton(button, buttonFont, true);
            }
            // Escape returns from the preview side, so it starts inactive with the settings side.
            InitializeButton(ESCButtonR, buttonFont, activeSide == ActiveSides.Right);

            foreach (DropdownButton button in new DropdownButton[] { ddButtonF3, ddButtonF4, ddButtonF6, ddButtonF7, ddButtonF8, ddButtonF9, ddButtonF10, ddButtonF11 })
            {
                button.ApplyTheme(theme);
            }
            ZoomToPageButton.ApplyTheme(theme);

            // Copies:, Page Number and "of N" stand on the light faces the designer gives (the panels' and the
            // label's Control/ControlDark, never themed); Printer and Settings on the themed panel colour.
            Color lightFaceForeColor = theme.GetColorOf(ThemePartNames.TabButtonForeColor);
            foreach (TextBoxEx textBox in new TextBoxEx[] { textBoxCopies, textBoxPages, textBoxScale })
            {
                textBox.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular);
                textBox.BorderColor = controlBorderInnerColor;
                textBox.ForeColor = lightFaceForeColor;
            }
            foreach (Label label in new Label[] { labelPrinter, labelSettings, labelPageNumber })
            {
                label.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Bold);
                label.ForeColor = label == labelPageNumber ? lightFaceForeColor : controlForeColor;
            }
            labelOfPages.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Regular);
            labelOfPages.ForeColor = lightFaceForeColor;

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
        }

        /// <summary>
        /// The settings side is active when the dialog opens; the preview waits for the dialog to
        /// be shown.
        /// </summary>
        private void WordPrintDialog_Load(object sender, EventArgs e)
        {
            AppLogger.Debug("PrintDialog: loaded");
            ActivateSide(ActiveSides.Left, false, Point.Empty);
            textBoxCopies.Text = "1";
        }

        /// <summary>
        /// Once the dialog is on the screen the presenter fills it (printers, page setup, pages):
        /// the work is posted so the dialog paints first, under the wait cursor.
        /// </summary>
        private void WordPrintDialog_Shown(object sender, EventArgs e)
        {
            if (ViewShown != null)
                ViewShown(this, EventArgs.Empty);
            HourGlass.Enabled = true;
            Win32.PostMessage(Handle, (uint) MsgCheckPreview, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// The wheel turns the preview pages: up for the previous page, down for the next.
        /// </summary>
        private void WordPrintDialog_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!loaded)
                return;
            if (e.Delta > 0)
                DecrementPages();
            else if (e.Delta < 0)
                IncrementPages();
        }

        /// <summary>
        /// A stepper button (copies, pages, scale) steps once when pressed and keeps stepping
        /// while it is held.
        /// </summary>
        private void SharpButtonDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            clickedButton = sender;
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

        /// <summary>
        /// Repeats the held stepper; the first repeat shortens the interval to 50 ms. Stops once no
        /// mouse button is down.
        /// </summary>
        private void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None || !(sender is SharpButton) || sender != clickedButton)
            {
                buttonRepeatTimer.StopRepeat();
                return;
            }
            if (buttonRepeatTimer.Interval != 50) buttonRepeatTimer.Interval = 50;
            CommonButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// The pages box (F5) takes page numbers and ranges only: digits, commas, hyphens and
        /// spaces, e.g. "1-3, 5".
        /// </summary>
        private void PreviewKeyClick(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == ',' || e.KeyChar == '-' || e.KeyChar == ' ')
                return;
            e.Handled = true;
        }

        #region Keys
        private void PostHotkey(string name)
        {
            Win32.PostMessage(Handle, (uint) MsgHotkeyPressed, System.Runtime.InteropServices.Marshal.StringToCoTaskMemUni(name), IntPtr.Zero);
        }

        private DropdownButton GetLeftDropdown(Keys key)
        {
            switch (key)
            {
                case Keys.F3: return ddButtonF3;
                case Keys.F4: return ddButtonF4;
                case Keys.F6: return ddButtonF6;
                case Keys.F7: return ddButtonF7;
                case Keys.F8: return ddButtonF8;
                case Keys.F9: return ddButtonF9;
                case Keys.F10: return ddButtonF10;
                case Keys.F11: return ddButtonF11;
            }
            return null;
        }

        /// <summary>
        /// ESC is the dialog's own (ProcessKeyDown), because on the preview side it only goes back
        /// to the settings.
        /// </summary>
        public override DialogCaption EscapeCaption
        {
            get { return null; }
        }

        /// <summary>
        /// Function keys act on the side that is active: on the settings side F1/F2 step the
        /// copies, F3-F11 open their lists (F5 edits the pages), F12 goes to the preview; on the
        /// preview side F1/F2 turn the pages, F3/F4 step the zoom and Escape goes back. Escape on
        /// the settings side cancels; Enter prints.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (base.ProcessKeyDown(keyData, stillPressed))
                return true;

            switch (keyData)
            {
                case Keys.Escape:
                    if (!stillPressed)
                    {
                        if (ActiveControl is TextBox || ActiveControl is TextBoxEx)
                            return false;
                        if (activeSide == ActiveSides.Right)
                        {
                            ESCButtonR.Highlight(true, EventSource.Keyboard);
                        }
                        else
                        {
                            DialogResult = DialogResult.Cancel;
                            PostClose(false);
                        }
                    }
                    return true;
                case Keys.Return:
                    if (!stillPressed)
                    {
                        if (ActiveControl is TextBox || ActiveControl is TextBoxEx)
                            return false;
                        PressEnterButton(EnterButton, null);
                    }
                    return true;
                case Keys.F1:
                case Keys.F2:
                    if (activeSide == ActiveSides.Left)
                    {
                        // The copies step on every key down, so holding the key keeps counting.
                        if (!stillPressed) (keyData == Keys.F1 ? F1ButtonL : F2ButtonL).Highlight(true, EventSource.Keyboard);
                        if (keyData == Keys.F1) DecrementCopies(); else IncrementCopies();
                    }
                    else if (activeSide == ActiveSides.Right)
                    {
                        if (!stillPressed) (keyData == Keys.F1 ? F1ButtonR : F2ButtonR).Highlight(true, EventSource.Keyboard);
                    }
                    return true;
                case Keys.F3:
                case Keys.F4:
                    if (activeSide == ActiveSides.Right)
                    {
                        if (!stillPressed) (keyData == Keys.F3 ? F3ButtonR : F4ButtonR).Highlight(true, EventSource.Keyboard);
                        if (keyData == Keys.F3) DecrementScale(); else IncrementScale();
                        return true;
                    }
                    goto case Keys.F6;
                case Keys.F6:
                case Keys.F7:
                case Keys.F8:
                case Keys.F9:
                case Keys.F10:
                case Keys.F11:
                    if (activeSide == ActiveSides.Left && !stillPressed)
                    {
                        DropdownButton button = GetLeftDropdown(keyData);
                        if (button != null && button.Enabled)
                            button.HighlightFKeyButton(true, UserActivityType.Keyboard);
                    }
                    return true;
                case Keys.F5:
                case Keys.F12:
                    return true;
            }
            return false;
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            if (base.ProcessKeyUp(keyData))
                return true;

            switch (keyData)
            {
                case Keys.Escape:
                    if (ActiveControl is TextBox || ActiveControl is TextBoxEx)
                        return false;
                    if (activeSide == ActiveSides.Right)
                    {
                        ESCButtonR.Highlight(false, EventSource.Keyboard);
                        ESCButtonR.PerformClick();
                    }
                    return true;
                case Keys.F1:
                case Keys.F2:
                    if (activeSide == ActiveSides.Left)
                    {
                        (keyData == Keys.F1 ? F1ButtonL : F2ButtonL).Highlight(false, EventSource.Keyboard);
                    }
                    else if (activeSide == ActiveSides.Right)
                    {
                        (keyData == Keys.F1 ? F1ButtonR : F2ButtonR).Highlight(false, EventSource.Keyboard);
                        PostHotkey(keyData == Keys.F1 ? "F1R" : "F2R");
                    }
                    return true;
                case Keys.F3:
                case Keys.F4:
                    if (activeSide == ActiveSides.Right)
                    {
                        (keyData == Keys.F3 ? F3ButtonR : F4ButtonR).Highlight(false, EventSource.Keyboard);
                        return true;
                    }
                    goto case Keys.F6;
                case Keys.F6:
                case Keys.F7:
                case Keys.F8:
                case Keys.F9:
                case Keys.F10:
                case Keys.F11:
                    if (activeSide == ActiveSides.Left)
                    {
                        DropdownButton button = GetLeftDropdown(keyData);
                        if (button != null && button.Enabled)
                        {
                            button.HighlightFKeyButton(false, UserActivityType.Keyboard);
                            PostHotkey(keyData.ToString() + "L");
                        }
                    }
                    return true;
                case Keys.F5:
                    // The pages box opens for editing.
                    if (activeSide == ActiveSides.Left && ddButtonF5.Enabled)
                        ddButtonF5.PerformClick(true);
                    return true;
                case Keys.F12:
                    if (activeSide == ActiveSides.Left && F12ButtonL.Enabled)
                        F12ButtonL.PerformClick();
                    return true;
            }
            return false;
        }
        #endregion Keys
    }
}
