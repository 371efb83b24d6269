/*
 * Hosts a glow-colors dialog as a Dialog-type command. The dialog is built lazily on the first
 * read of Control, and only when ItemInfo is a DialogInfo. Select shows the dialog modally,
 * records whether it ended with OK, then asks the DialogInfo to close with PopClose. Close
 * disposes the dialog and clears the field, so the next Control read builds a fresh one.
 */
using System;
using System.Windows.Forms;
using BriraLin.AppContainer; 

namespace BriraLin.AppContainer.Commands.Word
{
    internal class PictureEffectsGlowColorsDialogImpl : HostUICommand
    {
        /// <summary>
        /// Null until CreateDialog succeeds and again after Close or Dispose. Visible, Enabled and
        /// Focused all report false while it is null.
        /// </summary>
        private BriraLin.Dialogs.Word.PictureEffectsGlowColorsDialog glowColors = null;
        /// <summary>
        /// Reset to false at the start of each Select and set to true only when ShowDialog returned
        /// OK.
        /// </summary>
        private bool acceptChanges = false;
        private bool dispose = false;

        public override void Dispose()
        {
            // The flag makes the dialog disposal run only once, while base.Dispose still runs on
            // every call.
            if (!dispose) {
                dispose = true;
                if (glowColors != null) {
                    glowColors.Dispose();
                    glowColors = null;
                }
            }
            base.Dispose();
        }

        public override object Control
        {
            get {
                if (glowColors == null)
                    CreateDialog();

                return glowColors;
            }
        }

        public override string Id 
        {
            get { return "BriraLin.Word.PictureEffectsGlowColorsDialog"; }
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
            get { 
                if (glowColors != null)
                    return glowColors.Visible;

                return false;
            } 
        }

        public override bool Enabled 
        { 
            get {
                if (glowColors != null)
                    return glowColors.Enabled;

                return false; 
            } 
        }

        public override bool Focused 
        { 
            get { 
                if (glowColors != null) 
                    return BriraLin.Common.Win32.GetForegroundWindow() == glowColors.Handle; 

                return false; 
            } 
        }

        public override bool SupportPressedState 
        { 
            get { return false; } 
        }

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            if (glowColors != null)
                glowColors.ApplyTheme(Theme);
        }

        public virtual void CreateDialog()
        {
            if (glowColors == null) {
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null) {
                    // Only the constructor runs inside the DPI awareness scope. The scope is
                    // disposed before the caption, Init and theming are applied.
                    using (var scope = BriraLin.Common.DpiAwarenessContext.Activate()) {
                        glowColors = new BriraLin.Dialogs.Word.PictureEffectsGlowColorsDialog();
                    }
                    glowColors.CaptionText = "Glow Colors";
                    glowColors.Init(Container);

                    // Applies the current Theme to the new dialog at once, through the override
                    // that runs base theming first.
                    UpdateColorTheme();
                }
            }
        }

        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            // Reading Control creates the dialog if needed. If ItemInfo is not a DialogInfo it
            // stays null, and Execute does nothing.
            if (Control != null) {
                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null) 
                    info.Select(true, args);
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            if (glowColors != null) {
                glowColors.Dispose();
                glowColors = null;
            }
        }

        public override void Select(bool focus, object options = null)
        {
            if (glowColors != null) {
                acceptChanges = false;
                // Blocks until the dialog closes, with Manager passed as the owner.
                if (glowColors.ShowDialog(Manager) == DialogResult.OK) {
                    acceptChanges = true;
                }

                DialogInfo info = ItemInfo as DialogInfo;
                if (info != null) 
                    info.Close(DropDownClosedReason.PopClose);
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

        public override bool PreviewMouseMessage(int message, nint wParam, nint lParam)
        {
            return base.PreviewMouseMessage(message, wParam, lParam);
        }
    }
}
