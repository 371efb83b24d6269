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
    /// Borders options of the Borders and Shading dialog: the distance of the border from the
    /// text, F1 top, F2 bottom, F3 left, F4 right (in points), with the borders previewed. OK
    /// (Enter or F12) hands the distances back.
    /// </summary>
    internal partial class BordersOptionsDialog : KeyButtonsDialog<EmptyModel>
    {
        #region Fields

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
        #endregion

        #region Constructor

        public BordersOptionsDialog(Form parentDialog) : base(parentDialog)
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

        /// <summary>
        /// The four distances, then what the preview shows: the borders of each side (shown,
        /// style, widths), the setting, the colours, the shading and the preview style, as the
        /// Borders and Shading dialog's own preview takes them.
        /// </summary>
        public void SetValues(int top, int left, int right, int bottom, int borderStyleIndex,
                              bool leftBorder, int borderLeftIndex, List<int> borderLeftWidth,
                              bool topBorder, int borderTopIndex, List<int> borderTopWidth,
                              bool rightBorder, int borderRightIndex, List<int> borderRightWidth,
                              bool bottomBorder, int borderBottomIndex, List<int> borderBottomWidth,
                              bool horizontal, int borderHorIndex, List<int> borderHorWidth,
                              bool vertical, int borderVertIndex, List<int> borderVertWidth,
                              int borderSettings,
                              Color borderLeftColor, Color borderTopColor, Color borderRightColor,
                              Color borderBottomColor, Color borderHorColor, Color borderVertColor,
                              Color fillColor, Color patternColor, int shadingStyleIndex,
                              BordersAndShadowPreviewStyle previewStyle)
        {
            topValue = top;
            leftValue = left;
            rightValue = right;
            bottomValue = bottom;
            preview.SetBorders(borderStyleIndex, leftBorder, borderLeftIndex, borderLeftWidth,
                topBorder, borderTopIndex, borderTopWidth, rightBorder, borderRightIndex, borderRightWidth,
                bottomBorder, borderBottomIndex, borderBottomWidth, horizontal, borderHorIndex, borderHorWidth,
                vertical, borderVertIndex, borderVertWidth, string.Empty, Font, borderSettings,
                borderLeftColor, borderTopColor, borderRightColor, borderBottomColor, borderHorColor, borderVertColor,
                fillColor, patternColor, shadingStyleIndex, left, top, right, bottom, previewStyle);
            lockControlsUpdate = true;
            ShowDistances();
            lockControlsUpdate = false;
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
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.distanceHeader = NewHeader("Distance from text", 10, 8, 300);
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
            this.EnterButton = NewEnterButton("Enter  OK", 276, 218);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(390, 304);
            this.Name = "BordersOptionsDialog";
            this.Text = "Borders Options";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
