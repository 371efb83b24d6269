/*
 * Wraps a PageNumberFormatDialog as a Dialog-type host command that creates its dialog on demand
 * and disposes it on close. Reading Control builds the dialog through CreateDialog when none
 * exists; Execute reads Control and then calls Select on the DialogInfo taken from ItemInfo.
 * Select shows the dialog modally and then closes that DialogInfo. Close disposes the dialog and
 * clears the field, so the next Control read builds a fresh one.
 */
using System;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Dialogs.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class FormatPageNumbersDialogImpl : HostUICommand
    {

        /// <summary>
        /// Null until CreateDialog builds it, and reset to null by Close and Dispose; each member
        /// that touches it checks for null or creates it first.
        /// </summary>
        private PageNumberFormatDialog numberFormatDialog = null;
        /// <summary>
        /// Set to false before the dialog is shown, and to true only when ShowDialog returns OK.
        /// </summary>
        private bool acceptChanges = false;
        /// <summary>
        /// Guards Dispose so a second call skips the dialog cleanup; base.Dispose still runs on
        /// every call.
        /// </summary>
        private bool dispose = false;

        #region HostUICommand Members

        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
                if (numberFormatDialog != null)
                {
                    numberFormatDialog.Dispose();
                    numberFormatDialog = null;
                }
            }
            base.Dispose();
        }

        public override object Control
        {
            get
            {
                // Lazy creation: the first read builds the dialog. If ItemInfo is not a
                // DialogInfo, CreateDialog builds nothing and null is returned.
                if (numberFormatDialog == null)
                    CreateDialog();
                return numberFormatDialog;
            }
        }

        public override string Id
        {
            get { return "BriraLin.Word.FormatPageNumbersDialog"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Dialog; }
        }

        public override bool Visible
        {
            get
            {
                // Visible, Enabled and Focused all report false while no dialog exists.
                if (numberFormatDialog != null)
                    return numberFormatDialog.Visible;
                return false;
            }
        }

        public override bool Enabled
        {
            get
            {
                if (numberFormatDialog != null)
                    return numberFormatDialog.Enabled;
                return false;
            }
        }

        public override bool Focused
        {
            get
            {
                // True only when the dialog's window handle is the current foreground window.
                if (numberFormatDialog != null)
                    return Win32.GetForegroundWindow() == numberFormatDialog.Handle;
                return false;
            }
        }

        public override bool SupportPressedState
        {
            get
            {
                return false;
            }
        }

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            // Skips the dialog while none exists; CreateDialog calls this again once it has built
            // one.
            if (numberFormatDialog != null)
                numberFormatDialog.ApplyTheme(this.Theme);
        }

        public virtual void CreateDialog()
        {
            if (numberFormatDialog == null)
            {
                DialogInfo itemInfo = ItemInfo as DialogInfo;
                if (itemInfo != null)
                {
                    // Only the constructor runs inside the context from
                    // DpiAwarenessContext.Activate; caption, Init and theme are applied after the
                    // using block ends.
                    using (DpiAwarenessContext.Activate())
                        numberFormatDialog = new PageNumberFormatDialog();
                    numberFormatDialog.CaptionText = "Page Number Format";
                    numberFormatDialog.Init(this.Container);
                    UpdateColorTheme();
                }
            }
        }

        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            // Reading Control creates the dialog if needed, so it exists before the DialogInfo is
            // asked to select it.
            if (Control != null)
            {
                DialogInfo itemInfo = ItemInfo as DialogInfo;
                if (itemInfo != null)
                    itemInfo.Select(true, args);
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            if (numberFormatDialog != null)
            {
                numberFormatDialog.Dispose();
                numberFormatDialog = null;
            }
        }

        public override void Select(bool focus, object options = null)
        {
            if (numberFormatDialog != null)
            {
                acceptChanges = false;
                // Blocks until the dialog closes, with Manager passed as the ShowDialog argument.
                if (numberFormatDialog.ShowDialog(this.Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }
                DialogInfo itemInfo = ItemInfo as DialogInfo;
                // Closing with Deactivate follows every dialog result, not just OK.
                if (itemInfo != null)
                    itemInfo.Close(DropDownClosedReason.Deactivate);
            }
        }

        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            return false;
        }

        public override bool PreviewKeyUp(Keys keyData)
        {
            return false;
        }

        public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.PreviewMouseMessage(message, wParam, lParam);
        }

        #endregion
    }
}
