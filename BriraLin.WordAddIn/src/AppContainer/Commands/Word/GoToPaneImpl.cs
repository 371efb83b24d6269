/*
 * Shows the shared Find and Replace task pane on its GoTo tab as a container-type host UI command.
 * It does not create the pane: CreatePane finds the task pane collection item keyed by the Id text
 * before "_", takes its current instance, then sets the caption, hooks the hide event, calls Init,
 * selects GoTo and applies the theme. Each later read of Control runs InitPane, which fetches the
 * instance again and reselects GoTo. Execute post-closes an active modeless dialog, stopping there
 * if that dialog is this pane; otherwise it calls the PaneInfo's Select.
 */
namespace BriraLin.AppContainer.Commands.Word
{
    using ObroVik.WD;
    using BriraLin.Common;
    using BriraLin.Dialogs.Word;
    using System.Windows.Forms;


    internal class GoToPaneImpl : HostUICommand
    {
        #region Private Fields

        /// <summary>
        /// Cached pane instance. InitPane replaces it with the collection item's current instance;
        /// a failed cast leaves it null, so the next Control read falls back to CreatePane.
        /// </summary>
        private FindAndReplacePane findAndReplacePane = null;
        private ADXWordTaskPanesCollectionItem paneItem = null;

        private bool acceptChanges = false;
        /// <summary>
        /// Dispose only sets this flag and calls the base; the pane is not disposed by this
        /// command.
        /// </summary>
        private bool dispose = false;

        #endregion

        #region Public Methods

        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
            }

            base.Dispose();
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// First access creates, each later one refreshes; returns null when ItemInfo is not a
        /// PaneInfo or no matching pane instance exists.
        /// </summary>
        public override object Control
        {
            get
            {
                if (findAndReplacePane == null)
                    CreatePane();
                else
                    InitPane();

                return findAndReplacePane;
            }
        }

        #endregion

        #region Public Properties

        public override string Id
        {
            get
            {
                // The part before "_" names the shared task pane, e.g.
                // "BriraLin.Word.FindAndReplacePane"; the suffix keeps this command's Id distinct
                // from the find and replace commands.
                return "BriraLin.Word.FindAndReplacePane_3";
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
                return HostUICommandTypes.Container;
            }
        }

        public override bool Visible
        {
            get
            {
                if (findAndReplacePane != null)
                    return findAndReplacePane.Visible;
                else
                    return false;
            }
        }

        public override bool Enabled
        {
            get
            {
                if (findAndReplacePane != null)
                    return findAndReplacePane.Enabled;
                else
                    return false;
            }
        }

        public override bool Focused
        {
            get
            {
                if (findAndReplacePane != null)
                    return Win32.GetForegroundWindow() == findAndReplacePane.Handle;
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

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            if (findAndReplacePane != null)
                findAndReplacePane.ApplyTheme(Theme);
        }

        #endregion

        #region Public Methods

        public virtual void CreatePane()
        {
            if (findAndReplacePane == null)
            {
                PaneInfo paneInfo = ItemInfo as PaneInfo;
                if (paneInfo != null)
                {
                    // The key is the Id up to its first underscore; with no "_" in the Id, IndexOf
                    // would return -1 and Substring would throw ArgumentOutOfRangeException.
                    paneItem = Container.TaskPanes[Id.Substring(0, Id.IndexOf("_"))] as ADXWordTaskPanesCollectionItem;
                    if (paneItem != null)
                    { 
                        findAndReplacePane = paneItem.CurrentTaskPaneInstance as FindAndReplacePane;
                        if (findAndReplacePane != null)
                        {
                            findAndReplacePane.CaptionText = "Advanced Find";
                            // The hide handler is attached only in CreatePane, once per instance
                            // obtained here; an instance picked up later by InitPane is not
                            // subscribed.
                            findAndReplacePane.ADXAfterTaskPaneHide += FindAndReplacePane_ADXAfterTaskPaneHide;
                            findAndReplacePane.Init(Container);
                            findAndReplacePane.SetActiveTab(FindAndReplacePane.ActiveTabPages.GoTo, false, true);
                            UpdateColorTheme();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only once a pane is cached. GoTo is reselected on every access because the find and
        /// replace commands resolve the same collection item and set their own tabs.
        /// </summary>
        public virtual void InitPane()
        {
            if (findAndReplacePane != null)
            {
                PaneInfo paneInfo = ItemInfo as PaneInfo;
                if (paneInfo != null)
                {
                    paneItem = Container.TaskPanes[Id.Substring(0, Id.IndexOf("_"))] as ADXWordTaskPanesCollectionItem;
                    if (paneItem != null)
                    { 
                        findAndReplacePane = paneItem.CurrentTaskPaneInstance as FindAndReplacePane;
                        if (findAndReplacePane != null)
                        {
                            findAndReplacePane.SetActiveTab(FindAndReplacePane.ActiveTabPages.GoTo, false, true);
                            UpdateColorTheme();
                        }
                    }
                }
            }
        }

        public override void BeforeExecute(ref bool cancel) {  }

        public override void Execute(string args)
        {
            if (Control != null)
            {
                PaneInfo paneInfo = ItemInfo as PaneInfo;
                if (paneInfo != null)
                {
                    if (Manager != null && Manager.Container != null)
                    {
                        // Only a modeless active dialog is closed; a modal one stays and the pane
                        // is still selected below.
                        if (Manager.Container.ActiveDialog != null && Manager.Container.ActiveDialog.Modeless())
                        {
                            // If the active dialog is this pane, a repeated Execute closes it and
                            // returns without selecting it again, making the command a toggle.
                            if (Manager.Container.ActiveDialog.Equals(findAndReplacePane))
                            {
                                Manager.Container.ActiveDialog.PostClose(false);
                                return;
                            }
                            else
                            {
                                //  Post close the dialog(s) in the dialog loop.
                                Manager.Container.ActiveDialog.PostClose(false);
                            }
                        }
                    }
                    paneInfo.Select(true, args);
                }
            }
        }

        /// <summary>
        /// Empty; the PaneInfo is closed from the pane's hide event instead.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
        }

        /// <summary>
        /// Toggles visibility: shown becomes hidden and hidden becomes shown.
        /// </summary>
        public override void Select(bool focus, object options = null)
        {
            if (findAndReplacePane != null)
            {
                findAndReplacePane.Visible = !findAndReplacePane.Visible;
            }
        }

        /// <summary>
        /// Closes the PaneInfo with Ok whenever the pane is hidden, by whatever route.
        /// </summary>
        private void FindAndReplacePane_ADXAfterTaskPaneHide(object sender, ADXAfterTaskPaneHideEventArgs e)
        {
            PaneInfo paneInfo = ItemInfo as PaneInfo;
            if (paneInfo != null)
                paneInfo.Close(DropDownClosedReason.Ok);
        }

        /// <summary>
        /// Key previews always return false; mouse messages go to the base unchanged.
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
