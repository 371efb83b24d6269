/*
 * Hosts the themed Pen Colors dialog behind a command. The first read of Control builds the
 * dialog. Select shows it and then closes the DialogInfo item. Close and Dispose release it, and
 * the next read of Control creates a fresh instance. Visible, Enabled and Focused are false while
 * no dialog exists.
 */
using System;
using System.Windows.Forms;
using BriraLin.Dialogs.Word;
using BriraLin.AppContainer;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands.Word
{
    #region Command : TablePenColorsDialog

    internal class TablePenColorsDialogImpl : HostUICommand
    {
        /// <summary>
        /// Repeated calls release the dialog only once thanks to the dispose flag; base.Dispose
        /// runs every time.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
                if (penColors != null)
                {
                    penColors.Dispose();
                    penColors = null;
                }
            }

            base.Dispose();
        }

        public override object Control
        {
            get
            {
                // Reading Control may build the dialog. It returns null if ItemInfo is not a
                // DialogInfo.
                if (penColors == null)
                    CreateDialog();
                return penColors;
            }
        }

        public override string Id
        {
            get { return "BriraLin.Word.TablePenColorsDialog"; }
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
            // Visible and Enabled are false when no dialog exists and otherwise mirror the
            // dialog's own values.
            get { return penColors == null ? false : penColors.Visible; }
        }

        public override bool Enabled
        {
            get { return penColors == null ? false : penColors.Enabled; }
        }

        public override bool Focused
        {
            // True only when the handle from Win32.GetForegroundWindow is the dialog's own handle.
            get { return penColors == null ? false : Win32.GetForegroundWindow() == penColors.Handle; }
        }

        public override bool SupportPressedState
        {
            get { return false; }
        }

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            // Skipped while no dialog exists. CreateDialog calls this after construction so the
            // new dialog gets the current theme.
            if (penColors != null)
                penColors.ApplyTheme(Theme);
        }

        public virtual void CreateDialog()
        {
            if (penColors == null)
            {
                // Without a DialogInfo as ItemInfo, no dialog is built and the field stays null.
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null)
                {
                    // Only the constructor runs under the DPI awareness scope; caption, Init and
                    // theme come after it ends.
                    using (Common.DpiAwarenessContext.Activate())
                    {
                        penColors = new TablePenColorsDialog();
                    }
                    penColors.CaptionText = "Pen Colors";
                    // Init is called with the container before theming is applied.
                    penColors.Init(Container);
                    UpdateColorTheme();
                }
            }
        }


        /// <summary>
        /// Empty, so this command never asks to cancel.
        /// </summary>
        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            // Reading Control creates the dialog if needed before the DialogInfo item is selected.
            if (Control != null)
            {
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null)
                    info.Select(true, args);
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            // Disposes and clears the dialog regardless of the close reason.
            if (penColors != null)
            {
                penColors.Dispose();
                penColors = null;
            }
        }

        public override void Select(bool focus, object options = null)
        {
            if (penColors != null)
            {
                // Reset before each showing and set only when the dialog returns OK.
                acceptChanges = false;
                if (penColors.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                DialogInfo info = ItemInfo as DialogInfo;
                // Runs after the dialog returns, for any result, closing the item with
                // ApplicationClicked.
                if (info != null)
                    info.Close(DropDownClosedReason.ApplicationClicked);
            }
        }

        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            // Key previews always return false; the mouse preview defers to the base class.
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
        /// Null until Control is first read, and null again after Close or Dispose.
        /// </summary>
        private TablePenColorsDialog penColors = null;
        private bool acceptChanges = false;
        /// <summary>
        /// Guards Dispose so the dialog is released at most once.
        /// </summary>
        bool dispose = false;
    }
    #endregion
}
