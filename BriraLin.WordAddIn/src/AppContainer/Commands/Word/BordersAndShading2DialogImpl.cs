/*
 * Wraps the Borders and Shading dialog as a dialog-type host UI command that opens on the
 * PageBorder tab. Reading Control creates the dialog on first use. Execute passes the request to
 * the item's DialogInfo, and Select runs the dialog modally over Manager before closing that
 * DialogInfo with Ok. Close and Dispose each dispose the dialog and reset the field, so a later
 * Control read creates a new instance.
 */
namespace BriraLin.AppContainer.Commands.Word
{
    using BriraLin.Common;
    using BriraLin.Dialogs.Word;
    using System.Windows.Forms;

    internal class BordersAndShading2DialogImpl : HostUICommand
    {
        #region Private Fields

        /// <summary>
        /// Null before CreateDialog succeeds and after Close or Dispose; each member tests it
        /// before using the dialog.
        /// </summary>
        private BordersAndShadingDialog bordersDialog = null;
        private bool acceptChanges = false;
        /// <summary>
        /// Marks the first Dispose call so the dialog is disposed only once; base.Dispose is still
        /// called every time.
        /// </summary>
        private bool dispose = false;

        #endregion

        #region Public Methods

        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
                if (bordersDialog != null)
                {
                    bordersDialog.Dispose();
                    bordersDialog = null;
                }
            }

            base.Dispose();
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Builds the dialog when missing, but can still return null when ItemInfo is not a
        /// DialogInfo, since CreateDialog then does nothing.
        /// </summary>
        public override object Control
        {
            get
            {
                if (bordersDialog == null)
                    CreateDialog();

                return bordersDialog;
            }
        }

        #endregion

        #region Public Properties

        public override string Id
        {
            get
            {
                return "BriraLin.Word.BordersAndShading2Dialog";
            }
        }

        public override string Alias
        {
            get
            {
                return null;
            }
        }

        public override HostUICommandTypes Type
        {
            get
            {
                return HostUICommandTypes.Dialog;
            }
        }

        public override bool Visible
        {
            get
            {
                if (bordersDialog != null)
                    return bordersDialog.Visible;
                else
                    return false;
            }
        }

        public override bool Enabled
        {
            get
            {
                if (bordersDialog != null)
                    return bordersDialog.Enabled;
                else
                    return false;
            }
        }

        public override bool Focused
        {
            get
            {
                if (bordersDialog != null)
                    return Win32.GetForegroundWindow() == bordersDialog.Handle;
                else
                    return false;
            }
        }

        public override bool SupportPressedState
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The dialog only receives the theme once it exists, so CreateDialog calls this after
        /// setting the dialog up.
        /// </summary>
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            if (bordersDialog != null)
                bordersDialog.ApplyTheme(Theme);
        }

        #endregion

        #region Public Methods

        public virtual void CreateDialog()
        {
            if (bordersDialog == null)
            {
                DialogInfo dialogInfo = ItemInfo as DialogInfo;
                if (dialogInfo != null)
                {
                    // Only the constructor runs under the DPI awareness scope; Init and tab
                    // selection happen after it is left.
                    using (DpiAwarenessContext dpiCtx = DpiAwarenessContext.Activate())
                    {
                        bordersDialog = new BordersAndShadingDialog();
                    }
                    bordersDialog.CaptionText = "Borders and Shading";
                    bordersDialog.Init(Container);
                    // Opening on PageBorder, together with the Id, is what distinguishes this
                    // command from the other two Borders and Shading commands.
                    bordersDialog.SetActiveTab(BordersAndShadingDialog.ActiveTabPages.PageBorder, false);
                    UpdateColorTheme();

                }
            }
        }

        public override void BeforeExecute(ref bool cancel) {  }

        public override void Execute(string args)
        {
            if (Control != null)
            {
                DialogInfo dialogInfo = ItemInfo as DialogInfo;
                if (dialogInfo != null)
                    dialogInfo.Select(true, args);

            }
        }

        /// <summary>
        /// The reason is not used. Because the dialog is disposed here, the next opening builds a
        /// new one.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
            if (bordersDialog != null)
            {
                bordersDialog.Dispose();
                bordersDialog = null;
            }
        }

        public override void Select(bool focus, object options = null)
        {
            if (bordersDialog != null)
            {
                acceptChanges = false;
                // ShowDialog blocks until the dialog closes; acceptChanges becomes true only for
                // an OK result.
                if (bordersDialog.ShowDialog(Manager) == DialogResult.OK)
                {
                    acceptChanges = true;
                }

                // Ok is reported to the DialogInfo regardless of how the dialog was closed.
                DialogInfo dialogInfo = ItemInfo as DialogInfo;
                if (dialogInfo != null)
                    dialogInfo.Close(DropDownClosedReason.Ok);
            }
        }

        /// <summary>
        /// Key previews always return false; mouse messages are passed to the base handler as they
        /// are.
        /// </summary>
        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            return false;
        }

        public override bool PreviewKeyUp(Keys keyData)
        {
            return false;
        }

        public override bool PreviewMouseMessage(int message, nint wParam, nint lParam) { return base.PreviewMouseMessage(message, wParam, lParam); }
        #endregion
    }
}
