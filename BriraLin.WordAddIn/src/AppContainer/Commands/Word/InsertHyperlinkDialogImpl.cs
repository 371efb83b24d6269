/*
 * Hosts an InsertHyperlinkDialog as a Dialog-type command whose dialog lives only from first use
 * until it is closed. The Control getter creates it through CreateDialog; Execute touches Control
 * and then selects the DialogInfo from ItemInfo. Select runs the dialog modally and closes the
 * DialogInfo afterwards. Close and Dispose both dispose the dialog and null the field, so a later
 * Control read rebuilds it.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Dialogs.Word;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class InsertHyperlinkDialogImpl : HostUICommand
    {

        /// <summary>
        /// Created lazily by CreateDialog and cleared by Close or Dispose; members that read it
        /// first check for null or create it.
        /// </summary>
        private InsertHyperlinkDialog hyperlinkDialog = null;
        /// <summary>
        /// Reset to false before each ShowDialog and set to true only for an OK result.
        /// </summary>
        private bool acceptChanges = false;
        /// <summary>
        /// Marks that Dispose has already released the dialog, so repeated Dispose calls only reach
        /// base.Dispose.
        /// </summary>
        private bool dispose = false;

        #region HostUICommand Members

        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
                if (hyperlinkDialog != null)
                {
                    hyperlinkDialog.Dispose();
                    hyperlinkDialog = null;
                }
            }
            base.Dispose();
        }

        public override object Control
        {
            get
            {
                // The first read creates the dialog. When ItemInfo is not a DialogInfo, nothing is
                // created and null comes back.
                if (hyperlinkDialog == null)
                    CreateDialog();
                return hyperlinkDialog;
            }
        }

        public override string Id
        {
            get { return "BriraLin.Word.HyperlinkDialog"; }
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
                // Visible, Enabled and Focused return false whenever no dialog has been created.
                if (hyperlinkDialog != null)
                    return hyperlinkDialog.Visible;
                return false;
            }
        }

        public override bool Enabled
        {
            get
            {
                if (hyperlinkDialog != null)
                    return hyperlinkDialog.Enabled;
                return false;
            }
        }

        public override bool Focused
        {
            get
            {
                // Compares the foreground window handle with the dialog's handle.
                if (hyperlinkDialog != null)
                    return Win32.GetForegroundWindow() == hyperlinkDialog.Handle;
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
            // No-op for the dialog while it is null; CreateDialog calls this after Init so a new
            // dialog gets the current theme.
            if (hyperlinkDialog != null)
                hyperlinkDialog.ApplyTheme(this.Theme);
        }

        public virtual void CreateDialog()
        {
            if (hyperlinkDialog == null)
            {
                DialogInfo itemInfo = ItemInfo as DialogInfo;
                if (itemInfo != null)
                {
                    // Only the constructor runs while the context returned by
                    // DpiAwarenessContext.Activate is active; caption, Init and theme come after.
                    using (DpiAwarenessContext.Activate())
                        hyperlinkDialog = new InsertHyperlinkDialog();

                    hyperlinkDialog.CaptionText = "Insert Hyperlink";
                    hyperlinkDialog.Init(this.Container);
                    UpdateColorTheme();
                }
            }
        }

        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            // The Control read forces creation, so a dialog exists by the time the DialogInfo is
            // selected.
            if (Control != null)
            {
                DialogInfo itemInfo = ItemInfo as DialogInfo;
                if (itemInfo != null)
                    itemInfo.Select(true, args);
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            if (hyperlinkDialog != null)
            {
                hyperlinkDialog.Dispose();
                hyperlinkDialog = null;
            }
        }

        public override void Select(bool focus, object options = null)
        {
            if (hyperlinkDialog != null)
            {
                acceptChanges = false;
                // Modal call that returns only once the dialog closes; Manager is passed as the
                // ShowDialog argument.
                if (hyperlinkDialog.ShowDialog(this.Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }
                DialogInfo itemInfo = ItemInfo as DialogInfo;
                // The DialogInfo is closed with Deactivate whether or not the user pressed OK.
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
