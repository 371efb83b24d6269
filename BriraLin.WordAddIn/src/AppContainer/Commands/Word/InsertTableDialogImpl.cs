/*
 * Hosts a themed Insert Table dialog behind a command. The dialog is created on the first read of
 * Control. Select shows it and afterwards closes the DialogInfo item. Close and Dispose release
 * it, so the next read of Control creates a new one. InsertTableCommandImpl reaches this command
 * through its Id. State properties report false while no dialog exists.
 */
using System;
using System.Windows.Forms;
using BriraLin.Dialogs.Word;
using BriraLin.AppContainer;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands.Word
{
    #region Command : InsertTableDialog

    internal class InsertTableDialogImpl : HostUICommand
    {
        /// <summary>
        /// The dispose flag ensures the dialog is disposed only once across repeated calls, while
        /// base.Dispose runs on each call.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
                if (insertTableDialog != null)
                {
                    insertTableDialog.Dispose();
                    insertTableDialog = null;
                }
            }

            base.Dispose();
        }

        public override object Control
        {
            get
            {
                // Reading Control may create the dialog as a side effect. It returns null if
                // CreateDialog did not build one.
                if (insertTableDialog == null)
                    CreateDialog();
                return insertTableDialog;
            }
        }

        public override string Id
        {
            // This Id is the target that InsertTableCommandImpl queues via ExecuteCommandAsync, so
            // the two strings must stay identical.
            get { return "BriraLin.Word.InsertTableDialog"; }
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
            // Visible and Enabled follow the dialog when present and are false when it was never
            // created or was released by Close.
            get { return insertTableDialog == null ? false : insertTableDialog.Visible; }
        }

        public override bool Enabled
        {
            get { return insertTableDialog == null ? false : insertTableDialog.Enabled; }
        }

        public override bool Focused
        {
            // Compares the handle from Win32.GetForegroundWindow with the dialog's handle, so this
            // is true only while the dialog itself is the foreground window.
            get { return insertTableDialog == null ? false : Win32.GetForegroundWindow() == insertTableDialog.Handle; }
        }

        public override bool SupportPressedState
        {
            get { return false; }
        }

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            // The theme is applied only when a dialog exists. CreateDialog calls this right after
            // construction.
            if (insertTableDialog != null)
                insertTableDialog.ApplyTheme(Theme);
        }

        public virtual void CreateDialog()
        {
            if (insertTableDialog == null)
            {
                // Construction requires ItemInfo to be a DialogInfo. Otherwise nothing is built
                // and Control stays null.
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null)
                {
                    // The DPI awareness scope covers only construction and ends before the
                    // caption, Init and theming steps.
                    using (Common.DpiAwarenessContext.Activate())
                    {
                        insertTableDialog = new InsertTableDialog();
                    }
                    insertTableDialog.CaptionText = "Insert Table";
                    // Init with the container comes before UpdateColorTheme, so the theme is
                    // applied to an initialised dialog.
                    insertTableDialog.Init(Container);
                    UpdateColorTheme();
                }
            }
        }


        /// <summary>
        /// Empty body, so cancel is never set by this command.
        /// </summary>
        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            // Touching Control ensures the dialog exists before the DialogInfo item is selected.
            if (Control != null)
            {
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null)
                    info.Select(true, args);
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            // The dialog is released for every close reason.
            if (insertTableDialog != null)
            {
                insertTableDialog.Dispose();
                insertTableDialog = null;
            }
        }

        public override void Select(bool focus, object options = null)
        {
            if (insertTableDialog != null)
            {
                // Cleared before each showing and set true only when the dialog returns
                // DialogResult.OK.
                acceptChanges = false;
                if (insertTableDialog.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                DialogInfo info = ItemInfo as DialogInfo;
                // Runs once ShowDialog returns, whether the result is OK or not, closing the item
                // with ApplicationClicked.
                if (info != null)
                    info.Close(DropDownClosedReason.ApplicationClicked);
            }
        }

        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            // Both key previews return false unconditionally; the mouse preview delegates to the
            // base class.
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
        /// The owned dialog. It is null before the first read of Control and after Close or
        /// Dispose.
        /// </summary>
        private InsertTableDialog insertTableDialog = null;
        private bool acceptChanges = false;
        /// <summary>
        /// Becomes true on the first Dispose call and guards against releasing the dialog twice.
        /// </summary>
        bool dispose = false;
    }
    #endregion
}
