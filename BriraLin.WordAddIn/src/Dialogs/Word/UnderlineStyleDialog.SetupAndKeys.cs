using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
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

        /// <summary>
        /// The key button of the live side for a key: F1-F11 on the top side, F1-F7 on the bottom
        /// one; F12 on the top side and ESC on the bottom one switch sides. Null for any other key.
        /// </summary>
        private SharpButton GetFunctionKeyButton(Keys key)
        {
            SharpButton[] buttons = null;
            if (activeSide == ActiveSides.Top)
                buttons = new SharpButton[] { F1ButtonT, F2ButtonT, F3ButtonT, F4ButtonT, F5ButtonT, F6ButtonT, F7ButtonT, F8ButtonT,
                    F9ButtonT, F10ButtonT, F11ButtonT, F12ButtonTop, null };
            else if (activeSide == ActiveSides.Bottom)
                buttons = new SharpButton[] { F1ButtonB, F2ButtonB, F3ButtonB, F4ButtonB, F5ButtonB, F6ButtonB, F7ButtonB, null, null,
                    null, null, null, ESCButtonBottom };
            return ButtonOfKey(buttons, key);
        }

        /// <summary>
        /// A key highlights its button while held; ESC on the top side closes the dialog (base).
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            SharpButton button = GetFunctionKeyButton(keyData);
            if (button == null)
                return base.ProcessKeyDown(keyData, stillPressed) || (keyData >= Keys.F1 && keyData <= Keys.F12);
            if (!stillPressed)
                button.Highlight(true, EventSource.KeyboardKey);
            return true;
        }

        /// <summary>
        /// Releasing a key acts as releasing its button with the mouse: a style key picks its style
        /// and closes the dialog with OK; F12 and ESC switch sides.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            if (base.ProcessKeyUp(keyData))
                return true;
            SharpButton button = GetFunctionKeyButton(keyData);
            if (button == null)
                return keyData >= Keys.F1 && keyData <= Keys.F12;
            button.Highlight(false, EventSource.Keyboard);
            CommonButtonClick(button, EventArgs.Empty);
            if (button != F12ButtonTop && button != ESCButtonBottom)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            return true;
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
