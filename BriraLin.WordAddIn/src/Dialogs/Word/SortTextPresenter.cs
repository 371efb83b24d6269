using System;
using System.Windows.Forms;
using BriraLin.MVP;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Presenter for the paragraph quick-format pane: the pane's commands (indent, alignment, line
    /// spacing, formatting marks, shading colour) change the paragraphs of the selection through
    /// the model, and selection and document changes make the model read the selection again. It
    /// acts as the owner window for its own error boxes.
    /// </summary>
    internal class SortTextPresenter : Presenter<ISortTextView>, IWin32Window
    {
        private SortTextModel model;
        private IntPtr parentFormHandle = IntPtr.Zero;

        public SortTextPresenter(ISortTextView view)
            : base(view)
        {
            model = new SortTextModel();
            View.Model = model;

            View.OnLoaded += View_OnLoaded;
            View.OnUnloaded += View_OnUnloaded;
            View.OnApplyStyle += View_OnApplyStyle;
            View.OnUpdateSelection += new UpdateSelection_Callback(View_OnUpdateSelection);
            View.OnParagraphUpdate += new ParagraphUpdate_Callback(View_OnParagraphUpdate);
            View.OnUpdateIndent += new UpdateIndent_Callback(View_OnUpdateIndent);
            View.OnUpdateAlignment += new UpdateAlignment_Callback(View_OnUpdateAlignment);
            View.OnUpdateLineSpacing += new UpdateLineSpacing_Callback(View_OnUpdateLineSpacing);
            View.OnUpdateShowFormatting += View_OnUpdateShowFormatting;
            View.OnThemeColorChanged += new SortTextThemeColorChanged_EventHandler(View_OnThemeColorChanged);

            AppLogger.Debug("SortTextPresenter: created");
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
            AppLogger.Debug("SortTextPresenter: loaded");
            parentFormHandle = ((Form)sender).Handle;

            View.Model.InitializeInternalData();
        }

        private void View_OnUnloaded(object sender, EventArgs e)
        {
            model.Unload();
        }

        private void View_OnApplyStyle(object sender, EventArgs e)
        {
            Run(delegate { model.Apply(); });
        }

        private void View_OnUpdateSelection(object sender, EventArgs e)
        {
            Run(delegate { model.InitializeCurrentSelection(); });
        }

        private void View_OnParagraphUpdate(object sender, EventArgs e)
        {
            Run(delegate { model.InitializeCurrentSelection(); });
        }

        private void View_OnUpdateIndent(bool increase)
        {
            Run(delegate { model.UpdateIndent(increase); });
        }

        /// <summary>
        /// Choosing the alignment the paragraphs already have turns it off again, which leaves
        /// them aligned left.
        /// </summary>
        private void View_OnUpdateAlignment(int alignment, bool state)
        {
            int index = state ? (int)AlignmentType.wdAlignParagraphLeft : alignment;
            Run(delegate { model.UpdateAlignment(index); });
        }

        private void View_OnUpdateLineSpacing(int index)
        {
            Run(delegate { model.UpdateLineSpacing(index); });
        }

        private void View_OnUpdateShowFormatting(object sender, EventArgs e)
        {
            Run(delegate { model.UpdateShowFormating(); });
        }

        private void View_OnThemeColorChanged(int color)
        {
            Run(delegate { model.UpdateThemeColor(color); });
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
