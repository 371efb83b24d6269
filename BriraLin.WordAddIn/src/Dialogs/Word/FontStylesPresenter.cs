using System;
using System.Windows.Forms;
using BriraLin.MVP;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Presenter for the Styles and Apply Styles panes: the model lists the document's styles and
    /// reads the style at the cursor; the panes apply a style or clear the formatting and run the
    /// style actions. It acts as the owner window for its own error boxes.
    /// </summary>
    internal class FontStylesPresenter : Presenter<IFontStylesView>, IWin32Window
    {
        /// <summary>
        /// The actions the panes pass with OnStyleAction.
        /// </summary>
        private const int ActionUpdateToMatchSelection = 1;
        private const int ActionSelectAll = 3;
        private const int ActionDeleteAll = 4;
        private const int ActionRename = 5;
        private const int ActionGallery = 6;

        private FontStylesModel model;
        private bool loaded = false;
        private IntPtr parentFormHandle = IntPtr.Zero;

        public FontStylesPresenter(IFontStylesView view)
            : base(view)
        {
            model = new FontStylesModel();
            View.Model = model;

            View.OnLoaded += View_OnLoaded;
            View.OnUnloaded += View_OnUnloaded;
            View.OnApplyStyle += View_OnApplyStyle;
            View.OnViewShown += View_OnViewShown;
            View.OnStyleAction += new StyleAction_EventHandler(View_OnStyleAction);
            View.OnUpdateSelection += new UpdateSelection_Callback(View_OnUpdateSelection);

            AppLogger.Debug("FontStylesPresenter: created");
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
            AppLogger.Debug("FontStylesPresenter: loaded");
            loaded = true;
            parentFormHandle = ((Form)sender).Handle;

            try
            {
                View.Model.InitializeInternalData();
            }
            finally
            {
                // The pane waits, disabled, for this notice that the model is filled.
                Win32.PostMessage(parentFormHandle, 21126u, (IntPtr)1, IntPtr.Zero);
            }
        }

        private void View_OnUnloaded(object sender, EventArgs e)
        {
            model.Unload();
        }

        /// <summary>
        /// A pane shown again lists the styles anew, since they may have changed while it was
        /// hidden.
        /// </summary>
        private void View_OnViewShown(object sender, EventArgs e)
        {
            if (loaded)
                Run(delegate { model.InitializeInternalData(); });
        }

        private void View_OnApplyStyle(object sender, EventArgs e)
        {
            Run(delegate { model.Apply(); });
        }

        private void View_OnUpdateSelection(object sender, EventArgs e)
        {
            model.UpdateSelection();
            View.RefreshSelectedStyle();
        }

        /// <summary>
        /// 1 updates the style to match the selection; 3 selects an instance of the style so that
        /// Word can select all of them; 4 does the same and, called again without a name, deletes
        /// what Word selected; 5 renames the style to param; 6 shows or hides the style in the
        /// gallery and returns its new state in param.
        /// </summary>
        private void View_OnStyleAction(string styleName, int action, ref object param, ref bool result)
        {
            try
            {
                switch (action)
                {
                    case ActionUpdateToMatchSelection:
                        model.UpdateStyleToMatchSelection(styleName);
                        result = true;
                        break;
                    case ActionSelectAll:
                        result = model.SelectFirstInstance(styleName);
                        break;
                    case ActionDeleteAll:
                        if (styleName != null)
                        {
                            param = styleName;
                            result = model.SelectFirstInstance(styleName);
                        }
                        else if (result)
                        {
                            model.DeleteSelection(String.Format("Delete All {0} Instances", param));
                        }
                        break;
                    case ActionRename:
                        result = model.RenameStyle(styleName, param as string);
                        break;
                    case ActionGallery:
                        object state;
                        result = model.ShowStyleInGallery(styleName, out state);
                        param = state;
                        break;
                }
            }
            catch (Exception exc)
            {
                result = false;
                MessageBox.Show(this, exc.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Runs a model change; a failure is shown to the user and goes no further.
        /// </summary>
        private void Run(MethodInvoker action)
        {
            try
            {
                action();
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, exc.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
