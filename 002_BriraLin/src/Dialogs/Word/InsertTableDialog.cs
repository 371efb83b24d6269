using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
    using Word = Microsoft.Office.Interop.Word;

    /// <summary>
    /// Insert Table dialog. InsertTableModel only holds the values, so the dialog itself inserts
    /// the table at the selection when it is closed with OK (Enter or F12): F1 columns, F2 rows,
    /// F3 fixed column width (empty text is Auto), F4 AutoFit to contents, F5 AutoFit to window,
    /// F6 remember dimensions for new tables.
    /// </summary>
    internal partial class InsertTableDialog : MyFormBase<InsertTableModel>
    {
        #region Fields

        /// <summary>
        /// Dimensions kept for the next table while "Remember dimensions" is on; shared by every
        /// instance because the command makes a new dialog each time.
        /// </summary>
        private static InsertTableModel rememberedDimensions = null;

        private ThemeInfo theme = null;
        private volatile IntPtr dialogHandle = IntPtr.Zero;
        private Form parentDialog = null;
        private bool lockControlsUpdate = false;

        private Color controlBackColorStart, controlBackColorEnd, controlForeColor;
        private Color controlHighlightedBackColorStart, controlHighlightedBackColorEnd;
        private Color controlBorderInnerColor;
        private Color line3DStartColor, line3DEndColor;

        private DialogPanel mainPanel;
        private SimpleLabel tableSizeHeader;
        private SimpleLabel autoFitHeader;
        private SharpButton F1ColumnsButton;
        private TextBoxEx F1ColumnsText;
        private SharpButton F2RowsButton;
        private TextBoxEx F2RowsText;
        private SharpButton F3FixedButton;
        private RadioButtonEx F3FixedCheck;
        private TextBoxEx F3FixedText;
        private SharpButton F4ContentsButton;
        private RadioButtonEx F4ContentsCheck;
        private SharpButton F5WindowButton;
        private RadioButtonEx F5WindowCheck;
        private SharpButton F6RememberButton;
        private CheckBoxEx F6RememberCheck;
        private SharpButton EnterButton;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        public InsertTableDialog()
        {
            InitializeComponent();
        }

        public InsertTableDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
        }

        #endregion

        #region MVP

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            Model.OnInitialize += new EventHandler(Model_OnInitialize);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            if (theme == null)
                return;
            this.theme = theme;

            controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
            controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);
            controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
            line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
            line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);

            mainPanel.BackColor = theme.GetColorOf(ThemePartNames.dialogPanelActiveBackgroundColor);
            Color fore = theme.GetColorOf(ThemePartNames.dialogForegroundColor);
            Font headerFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2, FontStyle.Bold);
            Font buttonFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold);
            Font textFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);

            foreach (SimpleLabel label in new SimpleLabel[] { tableSizeHeader, autoFitHeader })
            {
                label.Font = headerFont;
                label.ForeColor = fore;
            }
            foreach (SharpButton button in new SharpButton[] { F1ColumnsButton, F2RowsButton, F3FixedButton, F4ContentsButton, F5WindowButton, F6RememberButton, EnterButton })
                InitializeButton(button, buttonFont);
            foreach (TextBoxEx text in new TextBoxEx[] { F1ColumnsText, F2RowsText, F3FixedText })
            {
                text.Font = textFont;
                text.TextFont = textFont;
                text.ForeColor = fore;
            }
            foreach (Control control in mainPanel.Controls)
            {
                if (control is Label)
                {
                    control.Font = textFont;
                    control.ForeColor = fore;
                }
            }
            F3FixedCheck.ForeColor = fore;
            F4ContentsCheck.ForeColor = fore;
            F5WindowCheck.ForeColor = fore;
            F6RememberCheck.ForeColor = fore;
            F3FixedCheck.Font = textFont;
            F4ContentsCheck.Font = textFont;
            F5WindowCheck.Font = textFont;
            F6RememberCheck.Font = textFont;
            Invalidate(true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The model has nothing to read from Word; it only raises OnInitialize.
            Model.InitializeInternalData();
            ActiveControl = F1ColumnsText;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            dialogHandle = Handle;
        }

        protected override void OnDialogClosed()
        {
            Model.Unload();
        }

        /// <summary>
        /// Shows the model's values, or the remembered dimensions when the last table asked for
        /// them to be kept.
        /// </summary>
        private void Model_OnInitialize(object sender, EventArgs e)
        {
            if (rememberedDimensions != null)
            {
                Model.NumberColumns = rememberedDimensions.NumberColumns;
                Model.NumberRows = rememberedDimensions.NumberRows;
                Model.FixedColumn = rememberedDimensions.FixedColumn;
                Model.FixedColumnAuto = rememberedDimensions.FixedColumnAuto;
                Model.AutoFitBehavior = rememberedDimensions.AutoFitBehavior;
                Model.RememberDimensionsActive = true;
            }
            UpdateControls();
        }

        private void UpdateControls()
        {
            lockControlsUpdate = true;
            try
            {
                F1ColumnsText.Text = Model.NumberColumns.ToString();
                F2RowsText.Text = Model.NumberRows.ToString();
                F3FixedText.Text = Model.FixedColumnAuto ? "Auto" : Model.FixedColumn.ToString("0.##") + "\"";
                F3FixedCheck.Checked = Model.AutoFitBehavior == 0;
                F4ContentsCheck.Checked = Model.AutoFitBehavior == 1;
                F5WindowCheck.Checked = Model.AutoFitBehavior == 2;
                F3FixedText.Enabled = F3FixedCheck.Checked;
                F6RememberCheck.Checked = Model.RememberDimensionsActive;
            }
            finally
            {
                lockControlsUpdate = false;
            }
        }

        #endregion

        #region Apply

        /// <summary>
        /// Reads the text boxes into the model; a value that is not a positive number keeps the
        /// model's value.
        /// </summary>
        private void ReadControls()
        {
            int value;
            if (int.TryParse(F1ColumnsText.Text.Trim(), out value) && value > 0)
                Model.NumberColumns = Math.Min(value, 63);
            if (int.TryParse(F2RowsText.Text.Trim(), out value) && value > 0)
                Model.NumberRows = Math.Min(value, 32767);

            string width = F3FixedText.Text.Trim().TrimEnd('"').Trim();
            float inches;
            if (width.Length == 0 || string.Equals(width, "Auto", StringComparison.OrdinalIgnoreCase))
                Model.FixedColumnAuto = true;
            else if (float.TryParse(width, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out inches) && inches > 0)
            {
                Model.FixedColumnAuto = false;
                Model.FixedColumn = inches;
            }
            Model.RememberDimensionsActive = F6RememberCheck.Checked;
        }

        /// <summary>
        /// Inserts the table at the selection as one undo step, then keeps or forgets the
        /// dimensions.
        /// </summary>
        private void ApplyTable()
        {
            ReadControls();

            Word._Application wordApp = AddinModule.CurrentInstance.WordApp;
            Word.Selection selection = wordApp.Selection;
            if (selection == null)
                return;

            Word.UndoRecord undoRecord = null;
            Word.Tables tables = null;
            Word.Range range = null;
            Word.Table table = null;
            try
            {
                try
                {
                    undoRecord = wordApp.UndoRecord;
                    undoRecord.StartCustomRecord("Insert Table");
                }
                catch (Exception exception)
                {
                    AppLogger.Warn("Suppressed exception", exception);
                }

                range = selection.Range;
                tables = selection.Tables;
                object defaultBehavior = Word.WdDefaultTableBehavior.wdWord9TableBehavior;
                object autoFitBehavior = (Word.WdAutoFitBehavior)Model.AutoFitBehavior;
                table = tables.Add(range, Model.NumberRows, Model.NumberColumns, defaultBehavior, autoFitBehavior);

                // A fixed width given in inches is set on every column; Auto leaves Word's widths.
                if (Model.AutoFitBehavior == 0 && !Model.FixedColumnAuto)
                    table.Columns.Width = wordApp.InchesToPoints(Model.FixedColumn);
            }
            finally
            {
                if (undoRecord != null)
                {
                    try
                    {
                        undoRecord.EndCustomRecord();
                    }
                    catch (Exception exception)
                    {
                        AppLogger.Warn("Suppressed exception", exception);
                    }
                    BriraLin.Common.ComObjects.Release(undoRecord);
                }
                if (table != null)
                    BriraLin.Common.ComObjects.Release(table);
                if (tables != null)
                    BriraLin.Common.ComObjects.Release(tables);
                if (range != null)
                    BriraLin.Common.ComObjects.Release(range);
                BriraLin.Common.ComObjects.Release(selection);
            }

            if (Model.RememberDimensionsActive)
            {
                InsertTableModel kept = new InsertTableModel();
                kept.NumberColumns = Model.NumberColumns;
                kept.NumberRows = Model.NumberRows;
                kept.FixedColumn = Model.FixedColumn;
                kept.FixedColumnAuto = Model.FixedColumnAuto;
                kept.AutoFitBehavior = Model.AutoFitBehavior;
                kept.RememberDimensionsActive = true;
                rememberedDimensions = kept;
            }
            else
                rememberedDimensions = null;
        }

        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            try
            {
                ApplyTable();
            }
            catch (Exception error)
            {
                AppLogger.Error("InsertTableDialog.Apply: failed", error);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Keys and buttons

        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (base.ProcessKeyDown(keyData, stillPressed))
                return true;
            if (stillPressed)
                return false;

            switch (keyData)
            {
                case Keys.F1:
                    FocusText(F1ColumnsText);
                    return true;
                case Keys.F2:
                    FocusText(F2RowsText);
                    return true;
                case Keys.F3:
                    SelectAutoFit(0);
                    FocusText(F3FixedText);
                    return true;
                case Keys.F4:
                    SelectAutoFit(1);
                    return true;
                case Keys.F5:
                    SelectAutoFit(2);
                    return true;
                case Keys.F6:
                    F6RememberCheck.Checked = !F6RememberCheck.Checked;
                    return true;
                case Keys.F12:
                case Keys.Return:
                    EnterButton_ClickButtonArea(EnterButton, null);
                    return true;
            }
            return false;
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            return base.ProcessKeyUp(keyData);
        }

        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.ProcessMouseMessage(message, wParam, lParam);
        }

        private void FocusText(TextBoxEx text)
        {
            if (!text.Enabled)
                return;
            text.SetFocus();
            text.SelectAll();
        }

        private void SelectAutoFit(int behavior)
        {
            ReadControls();
            Model.AutoFitBehavior = behavior;
            UpdateControls();
        }

        private void CommonButtonClick(object sender, MouseEventArgs e)
        {
            if (sender == F1ColumnsButton)
                FocusText(F1ColumnsText);
            else if (sender == F2RowsButton)
                FocusText(F2RowsText);
            else if (sender == F3FixedButton)
            {
                SelectAutoFit(0);
                FocusText(F3FixedText);
            }
            else if (sender == F4ContentsButton)
                SelectAutoFit(1);
            else if (sender == F5WindowButton)
                SelectAutoFit(2);
            else if (sender == F6RememberButton)
                F6RememberCheck.Checked = !F6RememberCheck.Checked;
        }

        private void AutoFitCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (lockControlsUpdate || !((RadioButtonEx)sender).Checked)
                return;
            SelectAutoFit(sender == F3FixedCheck ? 0 : sender == F4ContentsCheck ? 1 : 2);
        }

        private void InitializeButton(SharpButton button, Font font)
        {
            button.Font = font;
            button.ForeColor = controlForeColor;
            button.BorderColor = controlBorderInnerColor;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.Always;
            button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorFillBlend.iColor[0] = controlBackColorStart;
            button.ColorFillBlend.iColor[1] = controlBackColorEnd;
            button.Left3DBorderColor1 = line3DStartColor;
            button.Left3DBorderColor2 = line3DEndColor;
            button.UseDisabledText = false;
            button.UpdateDimBlends();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private SharpButton NewKeyButton(string text, int top)
        {
            SharpButton button = new SharpButton();
            button.Text = text;
            button.Location = new Point(10, top);
            button.Size = new Size(44, 26);
            button.ClickButtonArea += new ClickButtonArea_EventHandler(CommonButtonClick);
            mainPanel.Controls.Add(button);
            return button;
        }

        private TextBoxEx NewText(string label, int top)
        {
            TextBoxEx text = new TextBoxEx();
            text.LabelText = label;
            text.Location = new Point(62, top);
            text.Size = new Size(264, 26);
            mainPanel.Controls.Add(text);
            return text;
        }

        /// <summary>
        /// The radio button draws only its ring, so its text is a label beside it that clicks it.
        /// </summary>
        private RadioButtonEx NewRadio(string text, int left, int top, int width)
        {
            RadioButtonEx radio = new RadioButtonEx();
            radio.Location = new Point(left, top);
            radio.Size = new Size(22, 26);
            radio.CheckedChanged += new EventHandler(AutoFitCheck_CheckedChanged);
            mainPanel.Controls.Add(radio);
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.BackColor = Color.Transparent;
            label.Location = new Point(left + 24, top);
            label.Size = new Size(Math.Max(0, width - 24), 26);
            label.Click += delegate { radio.Checked = true; };
            mainPanel.Controls.Add(label);
            return radio;
        }

        private SimpleLabel NewHeader(string text, int top)
        {
            SimpleLabel label = new SimpleLabel();
            label.Text = text;
            label.Location = new Point(10, top);
            label.Size = new Size(316, 24);
            mainPanel.Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.mainPanel = new DialogPanel();
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Name = "mainPanel";
            this.BackPanel.Controls.Add(this.mainPanel);

            this.tableSizeHeader = NewHeader("Table size", 8);
            this.F1ColumnsButton = NewKeyButton("F1", 36);
            this.F1ColumnsText = NewText("Number of columns:", 36);
            this.F1ColumnsText.NumbersOnly = true;
            this.F1ColumnsText.MaxNumber = 63;
            this.F2RowsButton = NewKeyButton("F2", 68);
            this.F2RowsText = NewText("Number of rows:", 68);
            this.F2RowsText.NumbersOnly = true;
            this.F2RowsText.MaxNumber = 32767;

            this.autoFitHeader = NewHeader("AutoFit behavior", 104);
            this.F3FixedButton = NewKeyButton("F3", 132);
            this.F3FixedCheck = NewRadio("Fixed column width:", 62, 132, 160);
            this.F3FixedText = new TextBoxEx();
            this.F3FixedText.Location = new Point(226, 132);
            this.F3FixedText.Size = new Size(100, 26);
            this.mainPanel.Controls.Add(this.F3FixedText);
            this.F4ContentsButton = NewKeyButton("F4", 164);
            this.F4ContentsCheck = NewRadio("AutoFit to contents", 62, 164, 264);
            this.F5WindowButton = NewKeyButton("F5", 196);
            this.F5WindowCheck = NewRadio("AutoFit to window", 62, 196, 264);

            this.F6RememberButton = NewKeyButton("F6", 236);
            this.F6RememberCheck = new CheckBoxEx();
            this.F6RememberCheck.Text = "Remember dimensions for new tables";
            this.F6RememberCheck.Location = new Point(62, 236);
            this.F6RememberCheck.Size = new Size(264, 26);
            this.mainPanel.Controls.Add(this.F6RememberCheck);

            this.EnterButton = new SharpButton();
            this.EnterButton.Text = "Enter  OK";
            this.EnterButton.Location = new Point(226, 276);
            this.EnterButton.Size = new Size(100, 28);
            this.EnterButton.ClickButtonArea += new ClickButtonArea_EventHandler(EnterButton_ClickButtonArea);
            this.mainPanel.Controls.Add(this.EnterButton);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(340, 360);
            this.Name = "InsertTableDialog";
            this.Text = "Insert Table";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
