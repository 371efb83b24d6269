/*
 * Hosts the add-in's print dialog as a dialog-type command, creating the form lazily and
 * discarding it after use. Reading Control creates the form when none exists. Execute relies on
 * that to force creation and then selects the DialogInfo, and Select shows the form modally and
 * closes the DialogInfo afterwards. Close and Dispose both release the form, and after Close the
 * next read of Control builds a new one.
 */
using System;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class PrintDialogImpl : HostUICommand
    {
        private BriraLin.Dialogs.Word.PrintDialog selectPort = null;
        private bool acceptChanges = false;
        /// <summary>
        /// Guards Dispose so the form is released at most once across repeated calls; base.Dispose
        /// still runs each time.
        /// </summary>
        private bool dispose = false;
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
        public override object Control { get { if (selectPort == null) CreateDialog(); return selectPort; } }
        public override string Id { get { return "BriraLin.Word.PrintDialog"; } }
        public override string Alias { get { return null; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Dialog; } }

        /// <summary>
        /// Visible, Enabled and Focused report false when no form exists rather than creating one;
        /// Focused compares the foreground window with the form's handle.
        /// </summary>
        public override bool Visible { get { if (selectPort != null) return selectPort.Visible; else return false; } }
        public override bool Enabled { get { if (selectPort != null) return selectPort.Enabled; else return false; } }
        public override bool Focused { get { if (selectPort != null) return BriraLin.Common.Win32.GetForegroundWindow() == selectPort.Handle; else return false; } }
        public override bool SupportPressedState { get { return false; } }

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
            if (selectPort != null)
                selectPort.ApplyTheme(Theme);
        }
        /// <summary>
        /// Does nothing if a form already exists or if ItemInfo is not a DialogInfo; in the latter
        /// case selectPort stays null and Control returns null.
        /// </summary>
        public virtual void CreateDialog()
        {
            if (selectPort == null)
            {
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null)
                {
                    var sw = System.Diagnostics.Stopwatch.StartNew();
                    // Only the constructor runs inside the DPI awareness scope; Init, theming and
                    // logging follow after the scope is disposed.
                    using (Common.DpiAwarenessContext.Activate())
                    {
                        selectPort = new BriraLin.Dialogs.Word.PrintDialog();
                    }
                    selectPort.CaptionText = "Print";
                    selectPort.Init(Container);
                    // Runs after selectPort is assigned so that the theme reaches the new form.
                    UpdateColorTheme();
                    BriraLin.Common.AppLogger.Debug($"PrintDialog: created and themed in {sw.ElapsedMilliseconds} ms");
                }
            }
        }

        public override void BeforeExecute(ref bool cancel)
        { }

        public override void Execute(string args)
        {
            // Reading Control creates the form on first use; if it is still null, nothing is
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
            if (selectPort != null)
            {
                selectPort.Dispose();
                selectPort = null;
            }
        }
        public override void Select(bool focus, object options = null)
        {
            if (selectPort != null)
            {
                acceptChanges = false;
                // Blocks until the modal form closes, with the manager as owner; acceptChanges
                // becomes true only for DialogResult.OK.
                if (selectPort.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                DialogInfo info = ItemInfo as DialogInfo;
                // The DialogInfo is closed whatever the dialog result was.
                if (info != null)
                    info.Close(DropDownClosedReason.AppClicked);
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
    }
}
