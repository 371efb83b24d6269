/*
 * Hosts the themed Shading Colors dialog behind a command. TableShadingColorsCommandImpl reaches
 * it through its Id. The dialog is built on the first read of Control, shown by Select, and
 * released by Close or Dispose, so the next read of Control builds a new one. State properties
 * return false while no dialog exists.
 */
using System;
using System.Windows.Forms;
using BriraLin.Dialogs.Word;
using BriraLin.AppContainer;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands.Word
{
    #region Command : TableShadingColorsDialog

    internal class TableShadingColorsDialogImpl : HostUICommand
    {
        /// <summary>
        /// The dispose flag limits the dialog's release to one time, while base.Dispose runs on
        /// each call.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
                if (shadingColors != null)
                {
                    shadingColors.Dispose();
                    shadingColors = null;
                }
            }

            base.Dispose();
        }

        public override object Control
        {
            get
            {
                // Reading Control creates the dialog on demand. It returns null if creation was
                // skipped because ItemInfo is not a DialogInfo.
                if (shadingColors == null)
                    CreateDialog();
                return shadingColors;
            }
        }

        public override string Id
        {
            // TableShadingColorsCommandImpl queues exactly this Id, so the two strings must match.
            get { return "BriraLin.Word.TableShadingColorsDialog"; }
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
            // Visible and Enabled are false without a dialog and otherwise mirror it.
            get { return shadingColors == null ? false : shadingColors.Visible; }
        }

        public override bool Enabled
        {
            get { return shadingColors == null ? false : shadingColors.Enabled; }
        }

        public override bool Focused
        {
            // True only while the handle from Win32.GetForegroundWindow equals the dialog's
            // handle.
            get { return shadingColors == null ? false : Win32.GetForegroundWindow() == shadingColors.Handle; }
        }

        public override bool SupportPressedState
        {
            get { return false; }
        }

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            // Applied only if the dialog exists. CreateDialog calls this after building it.
            if (shadingColors != null)
                shadingColors.ApplyTheme(Theme);
        }

        public virtual void CreateDialog()
        {
            if (shadingColors == null)
            {
                // The dialog is built only when ItemInfo is a DialogInfo.
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null)
                {
                    // The DPI awareness scope wraps only construction and ends before the caption
                    // and Init are set.
                    using (Common.DpiAwarenessContext.Activate())
                    {
                        shadingColors = new TableShadingColorsDialog();
                    }
                    shadingColors.CaptionText = "Shading Colors";
                    // Init runs with the container before the theme is applied.
                    shadingColors.Init(Container);
                    UpdateColorTheme();
                }
            }
        }


        /// <summary>
        /// Empty, so cancel is never set.
        /// </summary>
        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            // The Control read creates the dialog if needed before selection is requested.
            if (Control != null)
            {
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null)
                    info.Select(true, args);
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            // Released for every close reason, so each opening starts from a new dialog.
            if (shadingColors != null)
            {
                shadingColors.Dispose();
                shadingColors = null;
            }
        }

        public override void Select(bool focus, object options = null)
        {
            if (shadingColors != null)
            {
                // Cleared before the dialog is shown and set true only on an OK result.
                acceptChanges = false;
                if (shadingColors.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                DialogInfo info = ItemInfo as DialogInfo;
                // Closes the item with ApplicationClicked once the dialog returns, whatever the
                // result.
                if (info != null)
                    info.Close(DropDownClosedReason.ApplicationClicked);
            }
        }

        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            // Key previews always return false, and the mouse preview uses the base class.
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
        /// Null before the first read of Control and again after Close or Dispose.
        /// </summary>
        private TableShadingColorsDialog shadingColors = null;
        private bool acceptChanges = false;
        /// <summary>
        /// Set on the first Dispose so the dialog is not released twice.
        /// </summary>
        bool dispose = false;
    }
    #endregion
}
