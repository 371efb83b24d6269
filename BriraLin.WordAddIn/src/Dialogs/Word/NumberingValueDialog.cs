using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Set Numbering Value dialog of the Paragraph dialog: F1 starts the list anew at the value,
    /// F2 advances the value (skips numbers) instead, F3 the value of the paragraph's list level.
    /// OK (Enter or F12) hands the nine level values and the choice back to the dialog.
    /// </summary>
    internal partial class NumberingValueDialog : KeyButtonsDialog<EmptyModel>
    {
        #region Fields

        private bool lockControlsUpdate = false;

        private SharpButton EnterButton;
        private int levelIndex = 0;
        private int[] numberingValues = new int[9];
        private bool useAdvancedValue = false;

        private SharpButton F1StartNewButton;
        private RadioButtonEx F1StartNewCheck;
        private SharpButton F2AdvanceButton;
        private RadioButtonEx F2AdvanceCheck;
        private SharpButton F3ValueButton;
        private TextBoxEx F3ValueText;

        #endregion

        #region Constructor

        public NumberingValueDialog(Form parentDialog) : base(parentDialog)
        {
            InitializeComponent();
        }

        #endregion

        #region Values

        /// <summary>
        /// The value of each list level (index 0 is level 1), with the typed value at the
        /// paragraph's level.
        /// </summary>
        public int[] NumberingValues
        {
            get
            {
                ReadValue();
                return (int[])numberingValues.Clone();
            }
        }

        public bool UseNumberingAdvancedValue
        {
            get { return useAdvancedValue; }
        }

        /// <summary>
        /// levelIndex is the paragraph's list level (0 for level 1); values holds the current
        /// value of each level. Nine values are kept, missing ones as 0.
        /// </summary>
        public void SetNumberingValues(int levelIndex, int[] values, bool useAdvancedValue)
        {
            this.levelIndex = Math.Max(0, Math.Min(levelIndex, 8));
            this.numberingValues = new int[Math.Max(9, values == null ? 0 : values.Length)];
            if (values != null)
                Array.Copy(values, this.numberingValues, values.Length);
            this.useAdvancedValue = useAdvancedValue;
            UpdateControls();
        }

        private void UpdateControls()
        {
            lockControlsUpdate = true;
            try
            {
                F1StartNewCheck.Checked = !useAdvancedValue;
                F2AdvanceCheck.Checked = useAdvancedValue;
                F3ValueText.LabelText = "Level " + (levelIndex + 1) + " value:";
                F3ValueText.Text = numberingValues[levelIndex].ToString();
            }
            finally
            {
                lockControlsUpdate = false;
            }
        }

        /// <summary>
        /// A value that is not a number keeps the one before.
        /// </summary>
        private void ReadValue()
        {
            int value;
            if (int.TryParse(F3ValueText.Text.Trim(), out value) && value >= 0)
                numberingValues[levelIndex] = value;
        }

        private void SetAdvanced(bool advanced)
        {
            ReadValue();
            useAdvancedValue = advanced;
            UpdateControls();
        }

        protected override void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            ReadValue();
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
                    SetAdvanced(false);
                    return true;
                case Keys.F2:
                    SetAdvanced(true);
                    return true;
                case Keys.F3:
                    FocusText(F3ValueText);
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
            if (sender == F1StartNewButton)
                SetAdvanced(false);
            else if (sender == F2AdvanceButton)
                SetAdvanced(true);
            else if (sender == F3ValueButton)
                FocusText(F3ValueText);
        }

        protected override void CommonControlClick(object sender, EventArgs e)
        {
            if (lockControlsUpdate)
                return;
            if (sender == F1StartNewCheck)
                SetAdvanced(false);
            else if (sender == F2AdvanceCheck)
                SetAdvanced(true);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.F1StartNewButton = NewKeyButton("F1", 10, 12);
            this.F1StartNewCheck = NewRadio("Start new list", 62, 12, 260);
            this.F2AdvanceButton = NewKeyButton("F2", 10, 44);
            this.F2AdvanceCheck = NewRadio("Advance value (skip numbers)", 62, 44, 260);
            this.F3ValueButton = NewKeyButton("F3", 10, 84);
            this.F3ValueText = NewText("Set value to:", 62, 84, 260);
            this.F3ValueText.NumbersOnly = true;
            this.EnterButton = NewEnterButton("Enter  OK", 222, 124);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(336, 210);
            this.Name = "NumberingValueDialog";
            this.Text = "Set Numbering Value";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
