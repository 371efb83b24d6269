using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Page border options of the Borders and Shading dialog: the margins F1 top, F2 bottom, F3
    /// left, F4 right (in points), F5 measure from (text or edge of page), F6 align paragraph
    /// borders and table edges with the page border, F7 always display in front, F8 surround the
    /// header, F9 surround the footer, with the page border previewed. OK (Enter or F12) hands the
    /// values back.
    /// </summary>
    internal partial class PageBorderOptionsDialog : KeyButtonsDialog<EmptyModel>
    {
        #region Fields

        /// <summary>
        /// In the order of Word's border distance values (text 0, edge of page 1).
        /// </summary>
        private static readonly string[] MeasureFromNames = new string[] { "Text", "Edge of page" };

        private bool lockControlsUpdate = false;

        private SharpButton EnterButton;
        private int topValue = 0;
        private int bottomValue = 0;
        private int leftValue = 0;
        private int rightValue = 0;

        private SimpleLabel distanceHeader;
        private SharpButton F1TopButton;
        private TextBoxEx F1TopText;
        private SharpButton F2BottomButton;
        private TextBoxEx F2BottomText;
        private SharpButton F3LeftButton;
        private TextBoxEx F3LeftText;
        private SharpButton F4RightButton;
        private TextBoxEx F4RightText;
        private BordersAndShadingDialog.BordersPreviewPanel preview;
        private int measureFromIndex = 0;
        private bool joinBorders = false;
        private bool alwaysInFront = false;
        private bool surroundHeader = false;
        private bool surroundFooter = false;

        private SimpleLabel optionsHeader;
        private SharpButton F5MeasureFromButton;
        private SimpleLabel F5MeasureFromText;
        private SharpButton F6JoinBordersButton;
        private CheckBoxEx F6JoinBordersCheck;
        private SharpButton F7AlwaysInFrontButton;
        private CheckBoxEx F7AlwaysInFrontCheck;
        private SharpButton F8SurroundHeaderButton;
        private CheckBoxEx F8SurroundHeaderCheck;
        private SharpButton F9SurroundFooterButton;
        private CheckBoxEx F9SurroundFooterCheck;

        #endregion

        #region Constructor

        public PageBorderOptionsDialog(Form parentDialog) : base(parentDialog)
        {
            InitializeComponent();
        }

        #endregion

        #region Values

        public int CurrentTopValue
        {
            get { return topValue; }
        }

        public int CurrentBottomValue
        {
            get { return bottomValue; }
        }

        public int CurrentLeftValue
        {
            get { return leftValue; }
        }

        public int CurrentRightValue
        {
            get { return rightValue; }
        }

        public int CurrentMeasureFromIndex
        {
            get { return measureFromIndex; }
        }

        public bool CurrentJoinBorders
        {
            get { return joinBorders; }
        }

        public bool CurrentAlwaysInFront
        {
            get { return alwaysInFront; }
        }

        public bool CurrentSurroundHeader
        {
            get { return surroundHeader; }
        }

        public bool CurrentSurroundFooter
        {
            get { return surroundFooter; }
        }

        /// <summary>
        /// The four margins, the options, then what the preview shows: the borders of each side
        /// (shown, style, widths), the setting, the colours and the shading, as the Borders and
        /// Shading dialog's own preview takes them.
        /// </summary>
        public void SetValues(int top, int left, int right, int bottom, int distanceFrom,
                              bool joinBorders, bool alwaysInFront, bool surroundHeader, bool surroundFooter,
                              int borderStyleIndex,
                              bool leftBorder, int borderLeftIndex, List<int> borderLeftWidth,
                              bool topBorder, int borderTopIndex, List<int> borderTopWidth,
                              bool rightBorder, int borderRightIndex, List<int> borderRightWidth,
                              bool bottomBorder, int borderBottomIndex, List<int> borderBottomWidth,
                              int borderSettings,
                              Color borderLeftColor, Color borderTopColor, Color borderRightColor,
                              Color borderBottomColor, Color borderHorColor, Color borderVertColor,
                              int shadingStyleIndex)
        {
            topValue = top;
            leftValue = left;
            rightValue = right;
            bottomValue = bottom;
            measureFromIndex = distanceFrom < 0 || distanceFrom >= MeasureFromNames.Length ? 0 : distanceFrom;
            this.joinBorders = joinBorders;
            this.alwaysInFront = alwaysInFront;
            this.surroundHeader = surroundHeader;
            this.surroundFooter = surroundFooter;
            preview.SetBorders(borderStyleIndex, leftBorder, borderLeftIndex, borderLeftWidth,
                topBorder, borderTopIndex, borderTopWidth, rightBorder, borderRightIndex, borderRightWidth,
                bottomBorder, borderBottomIndex, borderBottomWidth, false, -1, null, false, -1, null,
                string.Empty, Font, borderSettings,
                borderLeftColor, borderTopColor, borderRightColor, borderBottomColor, borderHorColor, borderVertColor,
                Color.Empty, Color.Empty, shadingStyleIndex, left, top, right, bottom, BordersAndShadowPreviewStyle.None);
            UpdateControls();
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            preview.BackColor = Color.White;
        }

        /// <summary>
        /// Reads the four distances (in points); a value that is not a number keeps the one
        /// before. The preview follows.
        /// </summary>
        private void ReadDistances()
        {
            int value;
            if (int.TryParse(F1TopText.Text.Trim().Replace("pt", string.Empty).Trim(), out value) && value >= 0) topValue = value;
            if (int.TryParse(F2BottomText.Text.Trim().Replace("pt", string.Empty).Trim(), out value) && value >= 0) bottomValue = value;
            if (int.TryParse(F3LeftText.Text.Trim().Replace("pt", string.Empty).Trim(), out value) && value >= 0) leftValue = value;
            if (int.TryParse(F4RightText.Text.Trim().Replace("pt", string.Empty).Trim(), out value) && value >= 0) rightValue = value;
            preview.UpdateMargins(topValue, bottomValue, leftValue, rightValue);
        }

        private void ShowDistances()
        {
            F1TopText.Text = topValue + " pt";
            F2BottomText.Text = bottomValue + " pt";
            F3LeftText.Text = leftValue + " pt";
            F4RightText.Text = rightValue + " pt";
        }

        private void Distance_OnApplyText(object sender, bool textChanged, ref string text)
        {
            if (!lockControlsUpdate)
                ReadDistances();
        }

        private void UpdateControls()
        {
            lockControlsUpdate = true;
            try
            {
                ShowDistances();
                F5MeasureFromText.Text = "Measure from: " + MeasureFromNames[measureFromIndex];
                F6JoinBordersCheck.Checked = joinBorders;
                F7AlwaysInFrontCheck.Checked = alwaysInFront;
                F8SurroundHeaderCheck.Checked = surroundHeader;
                F9SurroundFooterCheck.Checked = surroundFooter;
            }
            finally
            {
                lockControlsUpdate = false;
            }
        }

        private void Toggle(ref bool option)
        {
            ReadDistances();
            option = !option;
            UpdateControls();
        }

        private void NextMeasureFrom()
        {
            ReadDistances();
            measureFromIndex = (measureFromIndex + 1) % MeasureFromNames.Length;
            UpdateControls();
        }

        protected override void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            ReadDistances();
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
                    FocusText(F1TopText);
                    return true;
                case Keys.F2:
                    FocusText(F2BottomText);
                    return true;
                case Keys.F3:
                    FocusText(F3LeftText);
                    return true;
                case Keys.F4:
                    FocusText(F4RightText);
                    return true;
                case Keys.F5:
                    NextMeasureFrom();
                    return true;
                case Keys.F6:
                    Toggle(ref joinBorders);
                    return true;
                case Keys.F7:
                    Toggle(ref alwaysInFront);
                    return true;
                case Keys.F8:
                    Toggle(ref surroundHeader);
                    return true;
                case Keys.F9:
                    Toggle(ref surroundFooter);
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
            if (sender == F1TopButton)
                FocusText(F1TopText);
            else if (sender == F2BottomButton)
                FocusText(F2BottomText);
            else if (sender == F3LeftButton)
                FocusText(F3LeftText);
            else if (sender == F4RightButton)
                FocusText(F4RightText);
            else
                CommonControlClick(sender, e);
        }

        protected override void CommonControlClick(object sender, EventArgs e)
        {
            if (lockControlsUpdate)
                return;
            if (sender == F5MeasureFromButton)
                NextMeasureFrom();
            else if (sender == F6JoinBordersButton || sender == F6JoinBordersCheck)
                Toggle(ref joinBorders);
            else if (sender == F7AlwaysInFrontButton || sender == F7AlwaysInFrontCheck)
                Toggle(ref alwaysInFront);
            else if (sender == F8SurroundHeaderButton || sender == F8SurroundHeaderCheck)
                Toggle(ref surroundHeader);
            else if (sender == F9SurroundFooterButton || sender == F9SurroundFooterCheck)
                Toggle(ref surroundFooter);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.distanceHeader = NewHeader("Margin", 10, 8, 300);
            this.F1TopButton = NewKeyButton("F1", 10, 36);
            this.F1TopText = NewText("Top:", 62, 36, 130);
            this.F2BottomButton = NewKeyButton("F2", 10, 68);
            this.F2BottomText = NewText("Bottom:", 62, 68, 130);
            this.F3LeftButton = NewKeyButton("F3", 10, 100);
            this.F3LeftText = NewText("Left:", 62, 100, 130);
            this.F4RightButton = NewKeyButton("F4", 10, 132);
            this.F4RightText = NewText("Right:", 62, 132, 130);
            foreach (TextBoxEx text in new TextBoxEx[] { F1TopText, F2BottomText, F3LeftText, F4RightText })
                text.OnApplyText += new OnApplyText_EventHandler(Distance_OnApplyText);
            this.preview = new BordersAndShadingDialog.BordersPreviewPanel();
            this.preview.Location = new Point(206, 36);
            this.preview.Size = new Size(170, 170);
            this.mainPanel.Controls.Add(this.preview);
            this.optionsHeader = NewHeader("Options", 10, 216, 366);
            this.F5MeasureFromButton = NewKeyButton("F5", 10, 244);
            this.F5MeasureFromText = NewValue(string.Empty, 62, 244, 314);
            this.F6JoinBordersButton = NewKeyButton("F6", 10, 276);
            this.F6JoinBordersCheck = NewCheck("Align paragraph borders and table edges with page border", 62, 276, 314);
            this.F7AlwaysInFrontButton = NewKeyButton("F7", 10, 308);
            this.F7AlwaysInFrontCheck = NewCheck("Always display in front", 62, 308, 314);
            this.F8SurroundHeaderButton = NewKeyButton("F8", 10, 340);
            this.F8SurroundHeaderCheck = NewCheck("Surround header", 62, 340, 314);
            this.F9SurroundFooterButton = NewKeyButton("F9", 10, 372);
            this.F9SurroundFooterCheck = NewCheck("Surround footer", 62, 372, 314);
            this.EnterButton = NewEnterButton("Enter  OK", 276, 412);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(390, 498);
            this.Name = "PageBorderOptionsDialog";
            this.Text = "Page Border Options";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
