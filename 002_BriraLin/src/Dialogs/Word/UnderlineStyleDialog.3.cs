using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    partial class UnderlineStyleDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Form parentDialog = null;

        public UnderlineStyleDialog()
        {
            InitializeComponent();

            // No side is live until the dialog is loaded.
            activeSide = ActiveSides.None;

            backColorTimer = new Timer();
            backColorTimer.Interval = 5;
            backColorTimer.Tick += new EventHandler(BackColorTimer_Tick);
        }

        /// <summary>
        /// The dialog opened from another dialog (the Font dialog), which it returns to.
        /// </summary>
        public UnderlineStyleDialog(Form parentDialog)
            : this()
        {
            this.parentDialog = parentDialog;
        }

        /// <summary>
        /// The style picked, by its index (0 is the default underline).
        /// </summary>
        public int CurrentUnderlineStyle
        {
            get { return (int)currentStyle; }
        }

        /// <summary>
        /// Shows the style with that index as the current one.
        /// </summary>
        public void SetStyleValue(int index)
        {
            if (index < (int)UnderlineStyles.Default || index > (int)UnderlineStyles.Style17)
                index = (int)UnderlineStyles.Default;
            SetUnderlineStyle((UnderlineStyles)index, true);
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            activePanelColor = theme.GetColorOf(ThemePartNames.dialogBackgroundColor);
            inactivePanelColor = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
        }

        /// <summary>
        /// A row of the side that is not active takes no input: its key button and its style
        /// label are disabled.
        /// </summary>
        private void SetButtonState(SharpButton button, SimpleLabel label, bool state)
        {
            button.Enabled = state;
            button.UpdateDimBlends();
            if (label != null)
                label.Enabled = state;
        }

        private void WordPrintDialog_Load(object sender, EventArgs e)
        {
            SetUnderlineStyle(currentStyle, true);
            ActivateSide(ActiveSides.Top, false, Point.Empty);
        }

        private void WordPrintDialog_Shown(object sender, EventArgs e)
        {
            Activate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (backColorTimer != null)
                {
                    backColorTimer.Stop();
                    backColorTimer.Dispose();
                    backColorTimer = null;
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
