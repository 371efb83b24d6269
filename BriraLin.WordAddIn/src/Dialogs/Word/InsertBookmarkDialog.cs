using System;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Bookmark dialog: F1 bookmark name, F2 the document's bookmarks (a BookmarksDialog list
    /// that puts the chosen name in F1), F3 sort by name, F4 sort by location, F5 hidden
    /// bookmarks, F6 Add (also Enter; closes the dialog with OK), F7 Delete, F8 Go To.
    /// </summary>
    [PresenterBinding(typeof(InsertBookmarkPresenter))]
    internal partial class InsertBookmarkDialog : KeyButtonsDialog<InsertBookmarkModel>, IInsertBookmarkView
    {
        #region Fields

        public event EventHandler OnLoaded;
        public event EventHandler OnUnloaded;
        public event EventHandler OnApply;
        public event BookmarkAction_EventHandler OnAddBookmark;
        public event BookmarkAction_EventHandler OnRemoveBookmark;
        public event BookmarkAction_EventHandler OnGoToBookmark;

        private bool lockControlsUpdate = false;

        private SharpButton EnterButton;
        private SimpleLabel bookmarkNameHeader;
        private SimpleLabel sortByHeader;
        private SharpButton F1NameButton;
        private TextBoxEx F1NameText;
        private SharpButton F2BookmarksButton;
        private SimpleLabel F2BookmarksCount;
        private SharpButton F3SortNameButton;
        private RadioButtonEx F3SortNameCheck;
        private SharpButton F4SortLocationButton;
        private RadioButtonEx F4SortLocationCheck;
        private SharpButton F5HiddenButton;
        private CheckBoxEx F5HiddenCheck;
        private SharpButton F6AddButton;
        private SharpButton F7DeleteButton;
        private SharpButton F8GoToButton;

        #endregion

        #region Constructor

        public InsertBookmarkDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region MVP

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            Model.OnInitialize += new EventHandler(Model_OnInitialize);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLoaded?.Invoke(this, EventArgs.Empty);
            ActiveControl = F1NameText;
        }

        protected override void OnDialogClosed()
        {
            OnUnloaded?.Invoke(this, EventArgs.Empty);
        }

        private void Model_OnInitialize(object sender, EventArgs e)
        {
            UpdateControls();
            // The name box starts with the first bookmark, as the list shows it.
            if (Model.Bookmarks.Count > 0 && F1NameText.Text.Length == 0)
                F1NameText.Text = Model.Bookmarks[0];
            UpdateButtons();
        }

        private void UpdateControls()
        {
            lockControlsUpdate = true;
            try
            {
                F3SortNameCheck.Checked = Model.SortByOption == 0;
                F4SortLocationCheck.Checked = Model.SortByOption == 1;
                F5HiddenCheck.Checked = Model.HiddenBookmarkState;
                F2BookmarksCount.Text = Model.Bookmarks.Count == 1 ? "1 bookmark" : Model.Bookmarks.Count + " bookmarks";
            }
            finally
            {
                lockControlsUpdate = false;
            }
        }

        /// <summary>
        /// Add needs a name; Delete and Go To need the name of an existing bookmark.
        /// </summary>
        private void UpdateButtons()
        {
            string name = F1NameText.Text.Trim();
            bool exists = Model.Bookmarks.Exists(b => string.Equals(b, name, StringComparison.OrdinalIgnoreCase));
            F6AddButton.Enabled = name.Length > 0;
            F7DeleteButton.Enabled = exists;
            F8GoToButton.Enabled = exists;
            F2BookmarksButton.Enabled = Model.Bookmarks.Count > 0;
        }

        #endregion

        #region Actions

        private void AddBookmark()
        {
            string name = F1NameText.Text.Trim();
            if (name.Length == 0)
                return;
            OnAddBookmark?.Invoke(name);
            OnApply?.Invoke(this, EventArgs.Empty);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void RemoveBookmark()
        {
            string name = F1NameText.Text.Trim();
            if (!F7DeleteButton.Enabled)
                return;
            OnRemoveBookmark?.Invoke(name);
            F1NameText.Text = Model.Bookmarks.Count > 0 ? Model.Bookmarks[0] : string.Empty;
            UpdateControls();
            UpdateButtons();
        }

        private void GoToBookmark()
        {
            if (!F8GoToButton.Enabled)
                return;
            OnGoToBookmark?.Invoke(F1NameText.Text.Trim());
        }

        private void SetSortBy(int option)
        {
            Model.SortByOption = option;
            UpdateControls();
        }

        private void ToggleHidden()
        {
            Model.HiddenBookmarkState = !Model.HiddenBookmarkState;
            UpdateControls();
            UpdateButtons();
        }

        /// <summary>
        /// Lists the bookmarks in a BookmarksDialog over this dialog; the chosen one goes into
        /// the name box.
        /// </summary>
        private void ShowBookmarks()
        {
            var bookmarks = Model.Bookmarks;
            if (bookmarks.Count == 0)
                return;

            int index = bookmarks.FindIndex(b => string.Equals(b, F1NameText.Text.Trim(), StringComparison.OrdinalIgnoreCase));
            using (BookmarksDialog dlg = new BookmarksDialog(this))
            {
                dlg.CaptionText = "Bookmarks";
                dlg.EnableSelectionHover = true;
                dlg.Init(UIContainer);
                dlg.ApplyTheme(theme);
                dlg.SetBookmarks(index, bookmarks);
                dlg.SetWindowPosition();
                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.SelectedItemIndex >= 0 && dlg.SelectedItemIndex < bookmarks.Count)
                    F1NameText.Text = bookmarks[dlg.SelectedItemIndex];
            }
            UpdateButtons();
            FocusText(F1NameText);
        }

        protected override void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            AddBookmark();
        }

        #endregion

        #region Keys and buttons

        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (base.ProcessKeyDown(keyData, stillPressed))
                return true;
            if (stillPressed)
                return false;

            switch (keyData)
            {
                case Keys.F1:
                    FocusText(F1NameText);
                    return true;
                case Keys.F2:
                    ShowBookmarks();
                    return true;
                case Keys.F3:
                    SetSortBy(0);
                    return true;
                case Keys.F4:
                    SetSortBy(1);
                    return true;
                case Keys.F5:
                    ToggleHidden();
                    return true;
                case Keys.F6:
                case Keys.Return:
                    AddBookmark();
                    return true;
                case Keys.F7:
                    RemoveBookmark();
                    return true;
                case Keys.F8:
                    GoToBookmark();
                    return true;
            }
            return false;
        }

        protected override void CommonButtonClick(object sender, MouseEventArgs e)
        {
            if (sender == F1NameButton)
                FocusText(F1NameText);
            else if (sender == F2BookmarksButton)
                ShowBookmarks();
            else if (sender == F3SortNameButton)
                SetSortBy(0);
            else if (sender == F4SortLocationButton)
                SetSortBy(1);
            else if (sender == F5HiddenButton)
                ToggleHidden();
            else if (sender == F6AddButton)
                AddBookmark();
            else if (sender == F7DeleteButton)
                RemoveBookmark();
            else if (sender == F8GoToButton)
                GoToBookmark();
        }

        protected override void CommonControlClick(object sender, EventArgs e)
        {
            if (lockControlsUpdate)
                return;
            if (sender == F3SortNameCheck)
                SetSortBy(0);
            else if (sender == F4SortLocationCheck)
                SetSortBy(1);
            else if (sender == F5HiddenCheck)
                ToggleHidden();
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.bookmarkNameHeader = NewHeader("Bookmark name", 10, 8, 272);
            this.F1NameButton = NewKeyButton("F1", 10, 36);
            this.F1NameText = NewText(string.Empty, 62, 36, 220);
            this.F1NameText.TextChanged += delegate { UpdateButtons(); };
            this.F2BookmarksButton = NewKeyButton("F2", 10, 68);
            this.F2BookmarksCount = NewHeader(string.Empty, 62, 70, 220);

            this.sortByHeader = NewHeader("Sort by", 10, 104, 272);
            this.F3SortNameButton = NewKeyButton("F3", 10, 132);
            this.F3SortNameCheck = NewRadio("Name", 62, 132, 80);
            this.F4SortLocationButton = NewKeyButton("F4", 146, 132);
            this.F4SortLocationCheck = NewRadio("Location", 198, 132, 84);
            this.F5HiddenButton = NewKeyButton("F5", 10, 164);
            this.F5HiddenCheck = NewCheck("Hidden bookmarks", 62, 164, 220);

            this.F6AddButton = NewKeyButton("F6  Add", 10, 204, 86);
            this.F7DeleteButton = NewKeyButton("F7  Delete", 103, 204, 86);
            this.F8GoToButton = NewKeyButton("F8  Go To", 196, 204, 86);

            this.EnterButton = NewEnterButton("Enter  Add", 182, 244);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(296, 328);
            this.Name = "InsertBookmarkDialog";
            this.Text = "Insert Bookmark";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
