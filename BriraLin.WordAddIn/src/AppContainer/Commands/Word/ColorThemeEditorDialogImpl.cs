/*
 * Wraps a modal color-theme editor dialog as a host UI command whose form is created on demand.
 * Reading Control builds the dialog through CreateDialog, but only when ItemInfo is a DialogInfo.
 * Execute then hands off to that DialogInfo's Select. Select shows the form modally, records
 * whether it closed with OK, and forces the DialogInfo closed. Close and Dispose release the form,
 * so the next access to Control creates a fresh one. The editor field is the shared state: while
 * it is null, Visible, Enabled and Focused all report false.
 */
using System;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Dialogs.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class ColorThemeEditorDialogImpl : HostUICommand
    {
        public override void Dispose()
        {
            // The flag makes a second Dispose skip releasing the editor, but base.Dispose is still
            // called each time.
            if (!this.dispose)
            {
                this.dispose = true;

                if (this.editor != null)
                {
                    this.editor.Dispose();
                    this.editor = null;
                }
            }

            base.Dispose();
        }
        /// <summary>
        /// Lazy creation: this can still return null when ItemInfo is not a DialogInfo.
        /// </summary>
        public override object Control { get { if (this.editor == null) this.CreateDialog(); return this.editor; } }
        public override string Id { get { return "BriraLin.ColorThemeEditorDialog"; } }
        public override string Alias { get { return null; } }
        public override HostUICommandTypes Type { get { return HostUICommandTypes.WordDialog; } }

        public override bool Visible { get { if (this.editor != null) return this.editor.Visible; else return false; } }
        public override bool Enabled { get { if (this.editor != null) return this.editor.Enabled; else return false; } }
        /// <summary>
        /// True only when the editor's window handle is the current foreground window.
        /// </summary>
        public override bool Focused { get { if (this.editor != null) return BriraLin.Common.Win32.GetForegroundWindow() == this.editor.Handle; else return false; } }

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
            // The theme is pushed to the editor only if it exists; CreateDialog calls this again
            // after construction so a new form starts themed.
            if (this.editor != null) this.editor.ApplyTheme(this.Theme);
        }

        public virtual void CreateDialog()
        {
            if (this.editor == null)
            {
                BriraLin.AppContainer.DialogInfo info = this.ItemInfo as BriraLin.AppContainer.DialogInfo;
                if (info != null)
                {
                    // Only the constructor runs inside the DPI-awareness scope; setting the
                    // caption and calling Init happen after the scope has ended.
                    using (BriraLin.Common.DpiAwarenessContext.Activate())
                    {
                        this.editor = new BriraLin.Dialogs.Word.ColorThemeEditorDialog();
                    }
                    this.editor.CaptionText = "Color Theme Editor";
                    this.editor.Init(this.Container);

                    this.UpdateColorTheme();
                }
            }
        }

        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            // Reading Control here may create the dialog; when it yields null, nothing is
            // executed.
            if (this.Control != null)
            {
                BriraLin.AppContainer.DialogInfo info = this.ItemInfo as BriraLin.AppContainer.DialogInfo;
                if (info != null) info.Select(true, args);
            }
        }

        public override void Close(BriraLin.AppContainer.DropDownClosedReason reason)
        {
            // Disposing and clearing the editor means a later Control access creates a new dialog
            // instance.
            if (this.editor != null)
            {
                this.editor.Dispose();
                this.editor = null;
            }
        }

        private BriraLin.Dialogs.Word.ColorThemeEditorDialog editor = null;
        private bool acceptChanges = false;
        private bool dispose = false;

        public override void Select(bool focus, object options = null)
        {
            if (this.editor != null)
            {
                this.acceptChanges = false;

                // Blocks until the modal dialog closes; only a DialogResult.OK result sets
                // acceptChanges.
                if (this.editor.ShowDialog(this.Manager) == System.Windows.Forms.DialogResult.OK)
                {
                    this.acceptChanges = true;
                }

                BriraLin.AppContainer.DialogInfo info = this.ItemInfo as BriraLin.AppContainer.DialogInfo;
                // After the dialog returns, the owning DialogInfo is closed with
                // DropDownClosedReason.Forced.
                if (info != null) info.Close(DropDownClosedReason.Forced);
            }
        }
        /// <summary>
        /// Both key previews return false.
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
    }
}
