/*
 * Wraps the Paragraph dialog, opened on its spacing tab, as a host UI command of dialog type.
 * Reading Control builds the dialog on first use when ItemInfo is a DialogInfo. Execute goes
 * through Control and then selects the item. Select runs the dialog modally and closes the item
 * afterwards. Close disposes the dialog, so a later Control read makes a fresh instance with the
 * spacing tab active again.
 */
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Dialogs.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class LineSpacingOptionsDialogImpl : HostUICommand
    {
        /// <summary>
        /// The dispose flag stops the dialog from being released twice, while base.Dispose is still
        /// called every time.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;

                if (paragraphDialog != null)
                {
                    paragraphDialog.Dispose();
                    paragraphDialog = null;
                }
            }

            base.Dispose();
        }

        /// <summary>
        /// Lazily creates the dialog. The result stays null if ItemInfo is not a DialogInfo.
        /// </summary>
        public override object Control
        {
            get
            {
                if (paragraphDialog == null)
                    CreateDialog();

                return paragraphDialog;
            }
        }

        public override string Id
        {
            get { return "BriraLin.Word.LineSpacingOptions"; }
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
        /// Visible, Enabled and Focused fall back to false while the dialog field is null.
        /// </summary>
        public override bool Visible
        {
            get { return paragraphDialog != null ? paragraphDialog.Visible : false; }
        }

        public override bool Enabled
        {
            get { return paragraphDialog != null ? paragraphDialog.Enabled : false; }
        }

        /// <summary>
        /// Compares the foreground window handle with the dialog's handle, so it is false while any
        /// other window is in front.
        /// </summary>
        public override bool Focused
        {
            get { return paragraphDialog != null ? (Win32.GetForegroundWindow() == paragraphDialog.Handle) : false; }
        }

        public override bool SupportPressedState
        {
            get { return false; }
        }

        /// <summary>
        /// Base theming runs first; the dialog is themed only once it exists.
        /// </summary>
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            if (paragraphDialog != null)
                paragraphDialog.ApplyTheme(Theme);
        }


        public virtual void CreateDialog()
        {
            if (paragraphDialog == null)
            {
                DialogInfo uiItem = ItemInfo as DialogInfo;

                if (uiItem != null)
                {
                    // Only construction happens under the DPI awareness context; Init and tab
                    // selection follow after it is released.
                    using (DpiAwarenessContext.Activate())
                    {
                        paragraphDialog = new ParagraphDialog();
                    }

                    // The caption is set before Init and the tab change, and theming comes last.
                    paragraphDialog.CaptionText = "Paragraph";
                    paragraphDialog.Init(Container);
                    // Opens on the spacing page.
                    paragraphDialog.SetActiveTab(ParagraphDialog.ActiveTabPages.Spacing, false);

                    UpdateColorTheme();
                }
            }
        }

        public override void BeforeExecute(ref bool cancel)
        {
        }

        /// <summary>
        /// Uses Control so a missing dialog is created first; nothing happens if creation fails.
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
        /// Disposes and clears the dialog regardless of the reason passed in.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
            if (paragraphDialog != null)
            {
                paragraphDialog.Dispose();
                paragraphDialog = null;
            }
        }

        /// <summary>
        /// Does nothing if the dialog was never built. Otherwise it blocks in ShowDialog owned by
        /// Manager and sets acceptChanges only on OK.
        /// </summary>
        public override void Select(bool focus, object options = null)
        {
            if (paragraphDialog != null)
            {
                acceptChanges = false;
                if (paragraphDialog.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                DialogInfo uiItem = ItemInfo as DialogInfo;
                // Closes the item after the modal loop whatever the result.
                if (uiItem != null)
                    uiItem.Close(DropDownClosedReason.ApplicationClosed);
            }
        }

        /// <summary>
        /// Key previews are never handled here, and mouse previews are passed to the base class.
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
        /// The single dialog instance, owned by this command: null until CreateDialog succeeds and
        /// after Close or Dispose.
        /// </summary>
        ParagraphDialog paragraphDialog = null;

        bool acceptChanges = false;
        bool dispose = false;
    }
}
