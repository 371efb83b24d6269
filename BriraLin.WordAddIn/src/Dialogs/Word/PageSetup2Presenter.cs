using System;
using System.Windows.Forms;
using BriraLin.MVP;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Presenter for the page setup dialog: the model reads the page setup at the cursor when the
    /// dialog is loaded and writes the dialog's settings back when they are applied. It acts as the
    /// owner window for its own error boxes.
    /// </summary>
    internal class PageSetup2Presenter : Presenter<IPageSetup2View>, IWin32Window
    {
        private PageSetup2Model model;
        private IntPtr parentFormHandle = IntPtr.Zero;

        public PageSetup2Presenter(IPageSetup2View view)
            : base(view)
        {
            model = new PageSetup2Model();
            View.Model = model;

            View.OnLoaded += View_OnLoaded;
            View.OnUnloaded += View_OnUnloaded;
            View.OnApplySettings += new PageSetupSettingsChanged_EventHandler(View_OnApplySettings);

            AppLogger.Debug("PageSetup2Presenter: created");
        }

        #region IWin32Window Members

        /// <summary>
        /// Stays IntPtr.Zero until the view raises OnLoaded.
        /// </summary>
        public IntPtr Handle
        {
            get { return parentFormHandle; }
        }

        #endregion

        #region View events processing

        private void View_OnLoaded(object sender, EventArgs e)
        {
            AppLogger.Debug("PageSetup2Presenter: loaded");
            // The sender must be the dialog form.
            parentFormHandle = ((Form)sender).Handle;

            View.Model.InitializeInternalData();
        }

        private void View_OnUnloaded(object sender, EventArgs e)
        {
            model.Unload();
        }

        private void View_OnApplySettings(object sender, PrintSetup.PrintSettings printSettings, PrintSetup.ApplyToScope applyTo)
        {
            try
            {
                model.Apply(printSettings, (int)applyTo);
            }
            catch (Exception exc)
            {
                // A failure is shown to the user and goes no further; the dialog stays open.
                MessageBox.Show(this, exc.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
