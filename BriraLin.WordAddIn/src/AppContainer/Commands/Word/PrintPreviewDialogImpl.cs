/*
 * Wraps the add-in's print preview form as a dialog-type command that is built on demand and
 * thrown away after use. The Control getter constructs the form when it is missing, and Execute
 * reads Control before selecting its DialogInfo. Select runs the form modally and then closes the
 * DialogInfo. Both Close and Dispose free the form, so a later read of Control after Close creates
 * a fresh instance.
 */
using System;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class PrintPreviewDialogImpl : HostUICommand
    {
        private BriraLin.Dialogs.Word.PrintPreviewDialog selectPort = null;
        private bool acceptChanges = false;
        /// <summary>
        /// Set on the first Dispose so the form is freed only once; later calls skip straight to
        /// base.Dispose.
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
        public override string Id { get { return "BriraLin.Word.PrintPreviewDialog"; } }
        public override string Alias { get { return null; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.Dialog; } }

        /// <summary>
        /// These state properties never create the form; each returns false while selectPort is
        /// null, and Focused checks whether the form's handle is the foreground window.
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
        /// Leaves selectPort null when ItemInfo is not a DialogInfo, so Control then yields null
        /// and Execute does nothing.
        /// </summary>
        public virtual void CreateDialog()
        {
            if (selectPort == null)
            {
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null)
                {
                    var sw = System.Diagnostics.Stopwatch.StartNew();
                    // The DPI awareness scope covers construction only; caption, Init and theme
                    // are applied once it has ended.
                    using (Common.DpiAwarenessContext.Activate())
                    {
                        selectPort = new BriraLin.Dialogs.Word.PrintPreviewDialog();
                    }
                    selectPort.CaptionText = "Print Preview";
                    selectPort.Init(Container);
                    // Applies the current theme now that selectPort refers to the new form.
                    UpdateColorTheme();
                    BriraLin.Common.AppLogger.Debug($"PrintPreviewDialog: created and themed in {sw.ElapsedMilliseconds} ms");
                }
            }
        }

        public override void BeforeExecute(ref bool cancel)
        { }

        public override void Execute(string args)
        {
            // Accessing Control builds the form on first use, so the DialogInfo is selected only
            // when a form exists.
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
                // Waits for the modal form to close, owned by the manager; only DialogResult.OK
                // sets acceptChanges.
                if (selectPort.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                DialogInfo info = ItemInfo as DialogInfo;
                // Closing the DialogInfo happens for every result, not just OK.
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
