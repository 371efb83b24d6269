/*
 * Hosts a themed dialog for converting text to a table behind a command. The dialog is built
 * lazily the first time Control is read. Select shows it and then closes the DialogInfo item.
 * Close or Dispose releases it, so the next read of Control builds a fresh instance. Visible,
 * Enabled and Focused report false while no dialog exists.
 */
using System;
using System.Windows.Forms;
using BriraLin.Dialogs.Word;
using BriraLin.AppContainer;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands.Word
{
    #region Command : ConvertTextTableDialog

    internal class ConvertTextTableDialogImpl : HostUICommand
    {
        /// <summary>
        /// The dispose flag makes the dialog's release happen once across repeated calls, while
        /// base.Dispose still runs on every call.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
                if (convertTableDialog != null)
                {
                    convertTableDialog.Dispose();
                    convertTableDialog = null;
                }
            }

            base.Dispose();
        }

        public override object Control
        {
            get
            {
                // Reading Control has a side effect: it may create the dialog. It can still return
                // null when CreateDialog declines to build one.
                if (convertTableDialog == null)
                    CreateDialog();
                return convertTableDialog;
            }
        }

        public override string Id
        {
            get { return "BriraLin.Word.ConvertTextTableDialog"; }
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
            // Visible and Enabled mirror the dialog when it exists and fall back to false when it
            // has not been created or was released by Close.
            get { return convertTableDialog == null ? false : convertTableDialog.Visible; }
        }

        public override bool Enabled
        {
            get { return convertTableDialog == null ? false : convertTableDialog.Enabled; }
        }

        public override bool Focused
        {
            // True only when the window handle returned by Win32.GetForegroundWindow equals this
            // dialog's own handle.
            get { return convertTableDialog == null ? false : Win32.GetForegroundWindow() == convertTableDialog.Handle; }
        }

        public override bool SupportPressedState
        {
            get { return false; }
        }

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            // The theme reaches the dialog only if it exists. CreateDialog calls this right after
            // building it, so a new dialog starts with the current theme.
            if (convertTableDialog != null)
                convertTableDialog.ApplyTheme(Theme);
        }

        public virtual void CreateDialog()
        {
            if (convertTableDialog == null)
            {
                // The dialog is created only when this command's ItemInfo is a DialogInfo.
                // Otherwise the field stays null and Control returns null.
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null)
                {
                    // Only the constructor runs inside the DPI awareness scope. The scope ends
                    // before the caption, Init and theme are applied.
                    using (Common.DpiAwarenessContext.Activate())
                    {
                        convertTableDialog = new ConvertToTableDialog();
                    }
                    convertTableDialog.CaptionText = "Convert Text to Table";
                    // Init gets the container before UpdateColorTheme runs, so theming is applied
                    // to a dialog that is already initialised.
                    convertTableDialog.Init(Container);
                    UpdateColorTheme();
                }
            }
        }


        /// <summary>
        /// Left empty, so this command never sets cancel.
        /// </summary>
        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            // Reading Control here creates the dialog if needed. When it stays null, nothing is
            // selected.
            if (Control != null)
            {
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null)
                    info.Select(true, args);
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            // Whatever the reason, the dialog is disposed and cleared, so each later opening
            // starts from a new instance.
            if (convertTableDialog != null)
            {
                convertTableDialog.Dispose();
                convertTableDialog = null;
            }
        }

        public override void Select(bool focus, object options = null)
        {
            if (convertTableDialog != null)
            {
                // Reset before every showing. Only an OK result sets acceptChanges to true; any
                // other result leaves it false.
                acceptChanges = false;
                if (convertTableDialog.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                DialogInfo info = ItemInfo as DialogInfo;
                // Runs after ShowDialog returns, for every result, closing the DialogInfo item
                // with ApplicationClicked as the reason.
                if (info != null)
                    info.Close(DropDownClosedReason.ApplicationClicked);
            }
        }

        /// <summary>
        /// Key previews always return false here, while mouse previews defer to the base class.
        /// </summary>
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

        /// <summary>
        /// The owned dialog instance. It is null until Control is first read, and null again after
        /// Close or Dispose.
        /// </summary>
        private ConvertToTableDialog convertTableDialog = null;
        private bool acceptChanges = false;
        /// <summary>
        /// Set by the first Dispose call so the dialog is released only once.
        /// </summary>
        bool dispose = false;
    }
    #endregion
}
