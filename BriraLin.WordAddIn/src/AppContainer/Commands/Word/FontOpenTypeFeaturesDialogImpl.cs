/*
 * Wraps the Font dialog, opened on its OpenType features tab, as a host UI command of dialog type.
 * Control builds the dialog lazily, and only when ItemInfo is a DialogInfo. Execute triggers that
 * construction and passes the selection to the item. Select then shows the dialog modally and
 * closes the item. Close and Dispose release the dialog; after Close, a later Control read creates
 * it again.
 */
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Dialogs.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class FontOpenTypeFeaturesDialogImpl : HostUICommand
    {
        /// <summary>
        /// The dispose flag makes the dialog release happen at most once, while base.Dispose is
        /// called every time.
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
        /// Returns null if ItemInfo is not a DialogInfo, since CreateDialog leaves the field unset
        /// in that case.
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
            get { return "BriraLin.Word.FontOpenTypeFeatures_4"; }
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
        /// Visible, Enabled and Focused all read false while no dialog instance exists.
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
        /// Compares the foreground window with the dialog handle, so it is false when another
        /// window has focus.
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
        /// The dialog only receives the theme if it has been built; CreateDialog calls this
        /// afterwards to cover new instances.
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
                    // The DPI awareness scope covers only the construction; the remaining setup
                    // runs after the scope is released.
                    using (DpiAwarenessContext.Activate())
                    {
                        selectPort = new Dialogs.Word.FontDialog();
                    }

                    selectPort.CaptionText = "Font";
                    selectPort.Init(Container);
                    // Opens on the OpenType features page rather than the dialog's default page.
                    selectPort.SetActiveTab(Dialogs.Word.FontDialog.ActiveTabPages.OpenTypeFeatures, false);

                    UpdateColorTheme();
                }
            }
        }

        public override void BeforeExecute(ref bool cancel)
        {
        }

        /// <summary>
        /// Uses the Control getter so the dialog exists before the DialogInfo item is selected.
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
        /// Disposes and clears the dialog for any close reason.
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
        /// A dialog that has not been built is not shown. acceptChanges is reset first, then set
        /// only when ShowDialog returns OK.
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
                // Closes the item after the modal loop ends, whether the result was OK or not.
                if (uiItem != null)
                    uiItem.Close(DropDownClosedReason.ApplicationClosed);
            }
        }

        /// <summary>
        /// Key previews always report not handled, and mouse messages go to the base class.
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
        /// The dialog instance: null until created, and null again after Close or Dispose.
        /// </summary>
        Dialogs.Word.FontDialog selectPort = null;

        bool acceptChanges = false;
        bool dispose = false;
    }
}
