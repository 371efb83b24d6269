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
    /// Convert Text to Table dialog: F1 columns, F2 rows (worked out by the model), F3 fixed
    /// column width, F4 AutoFit to contents, F5 AutoFit to window, and the separator: F6
    /// paragraphs, F7 commas, F8 tabs, F9 other. Choosing a separator asks the presenter to size
    /// the table again; OK (Enter or F12) applies it through the presenter.
    /// </summary>
    [PresenterBinding(typeof(ConvertToTablePresenter))]
    internal partial class ConvertToTableDialog : KeyButtonsDialog<ConvertToTableModel>, IConvertToTableView
    {
        #region Fields

        public event EventHandler OnLoaded;
        public event EventHandler OnUnloaded;
        public event EventHandler OnApply;
        public event EventHandler OnUpdateTableSize;

        private bool lockControlsUpdate = false;

        private SimpleLabel tableSizeHeader;
        private SimpleLabel autoFitHeader;
        private SimpleLabel separateTextHeader;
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
        private SharpButton F6ParagraphsButton;
        private RadioButtonEx F6ParagraphsCheck;
        private SharpButton F7CommasButton;
        private RadioButtonEx F7CommasCheck;
        private SharpButton F8TabsButton;
        private RadioButtonEx F8TabsCheck;
        private SharpButton F9OtherButton;
        private RadioButtonEx F9OtherCheck;
        private TextBoxEx F9OtherText;
        private SharpButton EnterButton;

        #endregion

        #region Constructor

        public ConvertToTableDialog()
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
            OnLoaded?.Invoke(this, EventArgs.Empty);
            ActiveControl = F1ColumnsText;
        }

        protected override void OnDialogClosed()
        {
            OnUnloaded?.Invoke(this, EventArgs.Empty);
        }

        private void Model_OnInitialize(object sender, EventArgs e)
        {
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
                F6ParagraphsCheck.Checked = Model.ParagraphsActive;
                F7CommasCheck.Checked = Model.CommasActive;
                F8TabsCheck.Checked = Model.TabsActive;
                F9OtherCheck.Checked = Model.OtherActive;
                F9OtherText.Text = Model.OtherValue >= 32 ? ((char)Model.OtherValue).ToString() : "-";
                F9OtherText.Enabled = Model.OtherActive;
            }
            finally
            {
                lockControlsUpdate = false;
            }
        }

        #endregion

        #region Apply

        private void ReadControls()
        {
            int value;
            if (int.TryParse(F1ColumnsText.Text.Trim(), out value) && value > 0)
                Model.NumberColumns = Math.Min(value, 63);

            string width = F3FixedText.Text.Trim().TrimEnd('"').Trim();
            float inches;
            if (width.Length == 0 || string.Equals(width, "Auto", StringComparison.OrdinalIgnoreCase))
                Model.FixedColumnAuto = true;
            else if (float.TryParse(width, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out inches) && inches > 0)
            {
                Model.FixedColumnAuto = false;
                Model.FixedColumn = inches;
            }

            if (F9OtherText.Text.Length > 0)
                Model.OtherValue = F9OtherText.Text[0];
        }

        protected override void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            ReadControls();
            OnApply?.Invoke(this, EventArgs.Empty);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Picks one separator (0 paragraphs, 1 commas, 2 tabs, 3 other) and lets the model size
        /// the table for it.
        /// </summary>
        private void SelectSeparator(int separator)
        {
            ReadControls();
            Model.ParagraphsActive = separator == 0;
            Model.CommasActive = separator == 1;
            Model.TabsActive = separator == 2;
            Model.OtherActive = separator == 3;
            OnUpdateTableSize?.Invoke(this, EventArgs.Empty);
            UpdateControls();
        }

        private void SelectAutoFit(int behavior)
        {
            ReadControls();
            Model.AutoFitBehavior = behavior;
            UpdateControls();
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
                    SelectSeparator(0);
                    return true;
                case Keys.F7:
                    SelectSeparator(1);
                    return true;
                case Keys.F8:
                    SelectSeparator(2);
                    return true;
                case Keys.F9:
                    SelectSeparator(3);
                    FocusText(F9OtherText);
                    return true;
                case Keys.F12:
                case Keys.Return:
                    EnterButton_ClickButtonArea(EnterButton, null);
                    return true;
            }
            return false;
        }

        protected override void CommonButtonClick(object sender, MouseEventArgs e)
        {
            if (sender == F1ColumnsButton)
                FocusText(F1ColumnsText);
            else if (sender == F3FixedButton)
            {
                SelectAutoFit(0);
                FocusText(F3FixedText);
            }
            else if (sender == F4ContentsButton)
                SelectAutoFit(1);
            else if (sender == F5WindowButton)
                SelectAutoFit(2);
            else if (sender == F6ParagraphsButton)
                SelectSeparator(0);
            else if (sender == F7CommasButton)
                SelectSeparator(1);
            else if (sender == F8TabsButton)
                SelectSeparator(2);
            else if (sender == F9OtherButton)
            {
                SelectSeparator(3);
                FocusText(F9OtherText);
            }
        }

        protected override void CommonControlClick(object sender, EventArgs e)
        {
            if (lockControlsUpdate || ((RadioButtonEx)sender).Checked)
                return;
            if (sender == F3FixedCheck) SelectAutoFit(0);
            else if (sender == F4ContentsCheck) SelectAutoFit(1);
            else if (sender == F5WindowCheck) SelectAutoFit(2);
            else if (sender == F6ParagraphsCheck) SelectSeparator(0);
            else if (sender == F7CommasCheck) SelectSeparator(1);
            else if (sender == F8TabsCheck) SelectSeparator(2);
            else if (sender == F9OtherCheck) SelectSeparator(3);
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
            this.F2RowsButton.Enabled = false;
            this.F2RowsText = NewText("Number of rows:", 62, 68, 264);
            this.F2RowsText.Enabled = false;

            this.autoFitHeader = NewHeader("AutoFit behavior", 10, 104, 316);
            this.F3FixedButton = NewKeyButton("F3", 10, 132);
            this.F3FixedCheck = NewRadio("Fixed column width:", 62, 132, 160);
            this.F3FixedText = NewText(string.Empty, 226, 132, 100);
            this.F4ContentsButton = NewKeyButton("F4", 10, 164);
            this.F4ContentsCheck = NewRadio("AutoFit to contents", 62, 164, 264);
            this.F5WindowButton = NewKeyButton("F5", 10, 196);
            this.F5WindowCheck = NewRadio("AutoFit to window", 62, 196, 264);

            this.separateTextHeader = NewHeader("Separate text at", 10, 232, 316);
            this.F6ParagraphsButton = NewKeyButton("F6", 10, 260);
            this.F6ParagraphsCheck = NewRadio("Paragraphs", 62, 260, 110);
            this.F7CommasButton = NewKeyButton("F7", 178, 260);
            this.F7CommasCheck = NewRadio("Commas", 230, 260, 96);
            this.F8TabsButton = NewKeyButton("F8", 10, 292);
            this.F8TabsCheck = NewRadio("Tabs", 62, 292, 110);
            this.F9OtherButton = NewKeyButton("F9", 178, 292);
            this.F9OtherCheck = NewRadio("Other:", 230, 292, 66);
            this.F9OtherText = NewText(string.Empty, 298, 292, 28);
            this.F9OtherText.TextMaxLength = 1;
            // The table is sized again with the character typed.
            this.F9OtherText.TextChanged += delegate { if (!lockControlsUpdate) SelectSeparator(3); };

            this.EnterButton = NewEnterButton("Enter  OK", 226, 332);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(340, 416);
            this.Name = "ConvertToTableDialog";
            this.Text = "Convert Text to Table";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
