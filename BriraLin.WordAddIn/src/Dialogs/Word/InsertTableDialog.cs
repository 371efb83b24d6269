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
    internal partial class InsertTableDialog : KeyButtonsDialog<InsertTableModel>
    {
        #region Fields

        /// <summary>
        /// Dimensions kept for the next table while "Remember dimensions" is on; shared by every
        /// instance because the command makes a new dialog each time.
        /// </summary>
        private static InsertTableModel rememberedDimensions = null;

        private bool lockControlsUpdate = false;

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

        #endregion

        #region Constructor

        public InsertTableDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region MVP

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            Model.OnInitialize += new EventHandler(Model_OnInitialize);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The model has nothing to read from Word; it only raises OnInitialize.
            Model.InitializeInternalData();
            ActiveControl = F1ColumnsText;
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

        protected override void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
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

        private void SelectAutoFit(int behavior)
        {
            ReadControls();
            Model.AutoFitBehavior = behavior;
            UpdateControls();
        }

        protected override void CommonButtonClick(object sender, MouseEventArgs e)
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

        protected override void CommonControlClick(object sender, EventArgs e)
        {
            if (sender == F6RememberCheck)
                F6RememberCheck.Checked = !F6RememberCheck.Checked;
            else if (!lockControlsUpdate && !((RadioButtonEx)sender).Checked)
                SelectAutoFit(sender == F3FixedCheck ? 0 : sender == F4ContentsCheck ? 1 : 2);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.tableSizeHeader = NewHeader("Table size", 10, 8, 316);
            this.F1ColumnsButton = NewKeyButton("F1", 10, 36);
            this.F1ColumnsText = NewText("Number of columns:", 62, 36, 264);
            this.F1ColumnsText.NumbersOnly = true;
            this.F1ColumnsText.MaxNumber = 63;
            this.F2RowsButton = NewKeyButton("F2", 10, 68);
            this.F2RowsText = NewText("Number of rows:", 62, 68, 264);
            this.F2RowsText.NumbersOnly = true;
            this.F2RowsText.MaxNumber = 32767;

            this.autoFitHeader = NewHeader("AutoFit behavior", 10, 104, 316);
            this.F3FixedButton = NewKeyButton("F3", 10, 132);
            this.F3FixedCheck = NewRadio("Fixed column width:", 62, 132, 160);
            this.F3FixedText = NewText(string.Empty, 226, 132, 100);
            this.F4ContentsButton = NewKeyButton("F4", 10, 164);
            this.F4ContentsCheck = NewRadio("AutoFit to contents", 62, 164, 264);
            this.F5WindowButton = NewKeyButton("F5", 10, 196);
            this.F5WindowCheck = NewRadio("AutoFit to window", 62, 196, 264);

            this.F6RememberButton = NewKeyButton("F6", 10, 236);
            this.F6RememberCheck = NewCheck("Remember dimensions for new tables", 62, 236, 264);

            this.EnterButton = NewEnterButton("Enter  OK", 226, 276);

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
