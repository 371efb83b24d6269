using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Rename Style dialog of the Styles pane: F1 the new name (it starts with the style's
    /// name). OK (Enter or F12) gives the pane the new name, which renames the style.
    /// </summary>
    internal partial class RenameStyleDialog : KeyButtonsDialog<EmptyModel>
    {
        #region Fields

        private SharpButton EnterButton;
        private SharpButton F1NameButton;
        private TextBoxEx F1NameText;

        #endregion

        #region Constructor

        public RenameStyleDialog(Form parentDialog) : base(parentDialog)
        {
            InitializeComponent();
        }

        #endregion

        #region Style name

        /// <summary>
        /// The name as typed, without leading and trailing spaces.
        /// </summary>
        public string CurrentStyleName
        {
            get { return F1NameText.Text.Trim(); }
        }

        public void SetStyleName(string styleName)
        {
            F1NameText.Text = styleName ?? string.Empty;
            FocusText(F1NameText);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            FocusText(F1NameText);
        }

        /// <summary>
        /// An empty name closes nothing.
        /// </summary>
        protected override void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            if (CurrentStyleName.Length == 0)
                return;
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
                    FocusText(F1NameText);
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
            if (sender == F1NameButton)
                FocusText(F1NameText);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.F1NameButton = NewKeyButton("F1", 10, 12);
            this.F1NameText = NewText("Name:", 62, 12, 260);
            this.EnterButton = NewEnterButton("Enter  OK", 222, 52);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(336, 138);
            this.Name = "RenameStyleDialog";
            this.Text = "Rename Style";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
