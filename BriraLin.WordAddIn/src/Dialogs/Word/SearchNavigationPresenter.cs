using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.MVP;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Presenter for the search navigation pane: the model lists the headings, pages and search
    /// results of the active document; the pane's searches, tabs and selections are passed on to
    /// it. Selection and document changes make it read the document again. It acts as the owner
    /// window for its own error boxes.
    /// </summary>
    internal class SearchNavigationPresenter : Presenter<ISearchNavigationView>, IWin32Window
    {
        /// <summary>
        /// The objects the pane searches for by index; 0 (no name) searches the text.
        /// </summary>
        private static readonly string[] SearchObjectNames = { null, "Graphics", "Tables", "Equations", "FootnotesEndnotes", "Comments" };

        private SearchNavigationModel model;
        private IntPtr parentFormHandle = IntPtr.Zero;

        public SearchNavigationPresenter(ISearchNavigationView view)
            : base(view)
        {
            model = new SearchNavigationModel();
            View.Model = model;

            View.OnLoaded += new OnLoadNavigationPane_EventHandler(View_OnLoaded);
            View.OnUnloaded += View_OnUnloaded;
            View.OnSearch += new SearchExecute_EventHandler(View_OnSearch);
            View.OnSearch2 += new SearchExecute2_EventHandler(View_OnSearch2);
            View.OnClearSearch += View_OnClearSearch;
            View.OnSearchTabChanged += new SearchTabChanged_EventHandler(View_OnSearchTabChanged);
            View.OnSearchResultSelected += new SearchResultSelected_EventHandler(View_OnSearchResultSelected);
            View.OnHeadingResultSelected += new SearchResultSelected_EventHandler(View_OnHeadingResultSelected);
            View.OnPageResultSelected += new SearchResultSelected_EventHandler(View_OnPageResultSelected);
            View.OnTextBoxChanged += new FindTextBoxChanged_EventHandler(View_OnTextBoxChanged);
            View.OnUpdateSelection += new UpdateSelection_Callback(View_OnUpdateSelection);
            View.OnDocumentUpdate += new DocumentUpdate_EventHandler(View_OnDocumentUpdate);

            AppLogger.Debug("SearchNavigationPresenter: created");
        }

        #region IWin32Window Members

        public IntPtr Handle
        {
            get { return parentFormHandle; }
        }

        #endregion

        #region View events processing

        /// <summary>
        /// Raised from the pane's background load; the font is the one the result snippets use.
        /// </summary>
        private void View_OnLoaded(object sender, Font font)
        {
            AppLogger.Debug("SearchNavigationPresenter: loaded");
            Control control = sender as Control;
            if (control != null && control.IsHandleCreated)
                parentFormHandle = control.Handle;

            model.InitializeInternalData(font != null ? font.Size : 10f);
        }

        private void View_OnUnloaded(object sender, EventArgs e)
        {
            model.Unload();
        }

        private void View_OnSearch(string value)
        {
            model.CurrentFindValue = value;
            model.Search(null, value);
        }

        /// <summary>
        /// objectIndex 0 searches the text for the find value; 1 to 5 search for graphics,
        /// tables, equations, notes and comments (value is then the reviewer for comments).
        /// </summary>
        private void View_OnSearch2(int objectIndex, string value)
        {
            string objectName = objectIndex >= 0 && objectIndex < SearchObjectNames.Length ? SearchObjectNames[objectIndex] : null;
            model.Search(objectName, value);
        }

        private void View_OnClearSearch(object sender, EventArgs e)
        {
            model.ClearSearch();
        }

        private void View_OnSearchTabChanged(int index)
        {
            model.CurrentSearchTabIndex = index;
        }

        /// <summary>
        /// A search result was chosen: its match is selected. The pane numbers the rows of its
        /// lists from 1, the model from 0. A step of F6/F7 (viaUpdate: forward) moves the pane's
        /// counter and row with it.
        /// </summary>
        private void View_OnSearchResultSelected(int index, bool? viaUpdate)
        {
            if (index < 1)
                return;
            Run(delegate { model.SelectResult(index - 1); });
            if (viaUpdate.HasValue)
                View.OnUpdateResultPosition(index, viaUpdate.Value);
        }

        private void View_OnHeadingResultSelected(int index, bool? viaUpdate)
        {
            if (index < 1)
                return;
            Run(delegate { model.SelectHeading(index - 1); });
            if (viaUpdate.HasValue)
                View.OnUpdateResultPosition(index, viaUpdate.Value);
        }

        private void View_OnPageResultSelected(int index, bool? viaUpdate)
        {
            if (index < 1)
                return;
            Run(delegate { model.SelectPage(index - 1); });
            if (viaUpdate.HasValue)
                View.OnUpdateResultPosition(index, viaUpdate.Value);
        }

        private void View_OnTextBoxChanged(string textBoxName, ref string text, ref bool cancel)
        {
            model.CurrentFindValue = text;
        }

        private void View_OnUpdateSelection(object sender, EventArgs e)
        {
            model.InitializeCurrentSelection(false);
        }

        private void View_OnDocumentUpdate(object sender, EventArgs e)
        {
            model.InitializeCurrentSelection(true);
        }

        #endregion

        /// <summary>
        /// Runs a navigation in the document; a failure is shown to the user.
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
