/*
 * Wraps the Font dialog, opened on its text effects tab, as a host UI command of dialog type. The
 * dialog is created lazily through Control when ItemInfo is a DialogInfo, themed, and set to the
 * text effects page. Execute forces that creation and hands selection to the item. Select shows
 * the dialog modally and then closes the item. Close releases the dialog so the next use builds it
 * again.
 */
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Dialogs.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class FontTextEffectsDialogImpl : HostUICommand
    {
        /// <summary>
        /// Only the first Dispose releases the dialog, because later calls find the flag set;
        /// base.Dispose runs every time.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;

                if (selectPort != null)
                {
                    selectPort.Dispose();
                    selectPort = null;
                }
            }

            base.Dispose();
        }

        /// <summary>
        /// May return null when ItemInfo is not a DialogInfo, because creation is then skipped.
        /// </summary>
        public override object Control
        {
            get
            {
                if (selectPort == null)
                    CreateDialog();

                return selectPort;
            }
        }

        public override string Id
        {
            get { return "BriraLin.Word.FontTextEffectsDialog_2"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Dialog; }
        }

        /// <summary>
        /// Without a dialog instance these state properties report false rather than throwing.
        /// </summary>
        public override bool Visible
        {
            get { return selectPort != null ? selectPort.Visible : false; }
        }

        public override bool Enabled
        {
            get { return selectPort != null ? selectPort.Enabled : false; }
        }

        /// <summary>
        /// True only when the dialog window itself is the foreground window.
        /// </summary>
        public override bool Focused
        {
            get { return selectPort != null ? (Win32.GetForegroundWindow() == selectPort.Handle) : false; }
        }

        public override bool SupportPressedState
        {
            get { return false; }
        }

        /// <summary>
        /// New dialogs get the theme because CreateDialog calls this after Init.
        /// </summary>
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            if (selectPort != null)
                selectPort.ApplyTheme(Theme);
        }


        public virtual void CreateDialog()
        {
            if (selectPort == null)
            {
                DialogInfo uiItem = ItemInfo as DialogInfo;

                if (uiItem != null)
                {
                    // The DPI awareness context is active only while the constructor runs.
                    using (DpiAwarenessContext.Activate())
                    {
                        selectPort = new Dialogs.Word.FontDialog();
                    }

                    selectPort.CaptionText = "Font";
                    selectPort.Init(Container);
                    // Puts the dialog on the text effects page before it is first shown.
                    selectPort.SetActiveTab(Dialogs.Word.FontDialog.ActiveTabPages.TextEffects, false);

                    UpdateColorTheme();
                }
            }
        }

        public override void BeforeExecute(ref bool cancel)
        {
        }

        /// <summary>
        /// Reading Control ensures the dialog is built before the item selection proceeds.
        /// </summary>
        public override void Execute(string args)
        {
            if (Control != null)
            {
                DialogInfo uiItem = ItemInfo as DialogInfo;
                if (uiItem != null)
                    uiItem.Select(true, args);
            }
        }

        /// <summary>
        /// The close reason is ignored, and the next Control read will construct a new dialog.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
            if (selectPort != null)
            {
                selectPort.Dispose();
                selectPort = null;
            }
        }

        /// <summary>
        /// Skipped when no dialog exists. ShowDialog blocks until the user closes it, and
        /// acceptChanges records whether the result was OK.
        /// </summary>
        public override void Select(bool focus, object options = null)
        {
            if (selectPort != null)
            {
                acceptChanges = false;
                if (selectPort.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                DialogInfo uiItem = ItemInfo as DialogInfo;
                // The item is closed with ApplicationClosed after both OK and cancel.
                if (uiItem != null)
                    uiItem.Close(DropDownClosedReason.ApplicationClosed);
            }
        }

        /// <summary>
        /// Always returns false, so keys pass through unhandled.
        /// </summary>
        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            return false;
        }

        public override bool PreviewKeyUp(Keys keyData)
        {
            return false;
        }

        public override bool PreviewMouseMessage(int message, System.IntPtr wParam, System.IntPtr lParam)
        {
            return base.PreviewMouseMessage(message, wParam, lParam);
        }

        /// <summary>
        /// Null before creation and after Close or Dispose; every member checks it before use.
        /// </summary>
        Dialogs.Word.FontDialog selectPort = null;

        bool acceptChanges = false;
        bool dispose = false;
    }
}
