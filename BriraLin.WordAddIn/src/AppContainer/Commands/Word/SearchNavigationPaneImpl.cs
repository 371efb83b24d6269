/*
 * Exposes the search navigation task pane as a host UI command. The pane is not created here: it
 * is taken from the container's task pane collection under this command's Id and set up on first
 * access. Execute toggles the pane. If the pane is already the active modeless dialog, it is
 * closed and nothing else happens. If another modeless dialog is active, that dialog is closed
 * before Select flips the pane's visibility. When the pane is hidden, the hide handler closes the
 * PaneInfo item.
 */
using BriraLin.Common;
using System.Windows.Forms;
using BriraLin.Dialogs.Word;

namespace BriraLin.AppContainer.Commands.Word
{
    internal class SearchNavigationPaneImpl : HostUICommand
    {
        /// <summary>
        /// Only sets the flag and calls base; the pane comes from the task pane collection and is
        /// not disposed here.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;
            }

            base.Dispose();
        }

        /// <summary>
        /// Returns null whenever any lookup in CreatePane fails, and Execute then does nothing.
        /// </summary>
        public override object Control
        {
            get
            {
                if (navigationPane == null)
                    CreatePane();

                return navigationPane;
            }
        }

        public override string Id
        {
            get { return "BriraLin.Word.SearchNavigationPane"; }
        }

        public override string Alias
        {
            get { return null; }
        }


        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.SearchNavigationPane; }
        }

        /// <summary>
        /// These state properties report false while no pane has been found.
        /// </summary>
        public override bool Visible
        {
            get { return navigationPane != null ? navigationPane.Visible : false; }
        }

        public override bool Enabled
        {
            get { return navigationPane != null ? navigationPane.Enabled : false; }
        }

        /// <summary>
        /// True only when the pane's window handle is the foreground window.
        /// </summary>
        public override bool Focused
        {
            get { return navigationPane != null ? (Win32.GetForegroundWindow() == navigationPane.Handle) : false; }
        }

        public override bool SupportPressedState
        {
            get { return false; }
        }

        /// <summary>
        /// The pane is themed only after it has been found; CreatePane calls this once setup is
        /// done.
        /// </summary>
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            if (navigationPane != null)
                navigationPane.ApplyTheme(Theme);
        }

        /// <summary>
        /// Runs the whole setup only while the field is null. Since the field is never cleared
        /// afterwards, the hide handler is subscribed at most once.
        /// </summary>
        public virtual void CreatePane()
        {
            if (navigationPane == null)
            {
                PaneInfo uiItem = ItemInfo as PaneInfo;

                if (uiItem != null)
                {
                    // Looks up the collection item by this command's Id. The as cast yields null
                    // if the entry is of another type, and setup then stops.
                    paneItem = Container.TaskPanes[Id] as ObroVik.WD.ADXWordTaskPanesCollectionItem;

                    if (paneItem != null)
                    {
                        // Setup continues only if the current instance is a SearchNavigationPane.
                        navigationPane = paneItem.CurrentTaskPaneInstance as SearchNavigationPane;

                        if (navigationPane != null)
                        {
                            navigationPane.CaptionText = "Navigation";
                            // Subscribed before Init so that any later hide closes the PaneInfo
                            // item.
                            navigationPane.ADXAfterTaskPaneHide += new ObroVik.WD.ADXAfterTaskPaneHideEventHandler(this.SearchNavigationPane_ADXAfterTaskPaneHide);
                            navigationPane.Init(Container);
                            UpdateColorTheme();
                        }
                    }
                }
            }
        }

        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            if (Control != null)
            {
                PaneInfo uiItem = ItemInfo as PaneInfo;

                if (uiItem != null)
                {
                    if ((Manager != null) && (Manager.Container != null))
                    {
                        // Only modeless active dialogs are closed; a modal one is left in place
                        // and the pane is still selected.
                        if ((Manager.Container.ActiveDialog != null) && (Manager.Container.ActiveDialog.Modeless()))
                        {
                            // If the pane is itself the active dialog, closing it is the
                            // toggle-off step, and the early return stops Select from showing it
                            // again.
                            if (Manager.Container.ActiveDialog.Equals(navigationPane))
                            {
                                Manager.Container.ActiveDialog.PostClose(false);
                                return;
                            }
                            else
                                Manager.Container.ActiveDialog.PostClose(false);
                        }
                    }

                    // Reached when no modeless dialog was active, or after another one was closed.
                    uiItem.Select(true, args);
                }
            }
        }

        /// <summary>
        /// Intentionally empty: the pane is closed by hiding it, not by this call.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
        }


        /// <summary>
        /// The focus and options arguments are ignored; each call flips the pane's visibility.
        /// </summary>
        public override void Select(bool focus, object options = null)
        {
            if (navigationPane != null)
            {
                // Toggle visibility
                navigationPane.Visible = !navigationPane.Visible;
            }
        }

        /// <summary>
        /// Keeps the PaneInfo item in step with the pane by closing the item whenever the pane is
        /// hidden.
        /// </summary>
        private void SearchNavigationPane_ADXAfterTaskPaneHide(object sender, ObroVik.WD.ADXAfterTaskPaneHideEventArgs e)
        {
            PaneInfo uiItem = ItemInfo as PaneInfo;
            if (uiItem != null)
                uiItem.Close(DropDownClosedReason.ApplicationClosed);
        }

        /// <summary>
        /// Key previews always return false, and mouse previews are passed to the base class.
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
        /// The pane taken from the collection item, or null until CreatePane finds a
        /// SearchNavigationPane.
        /// </summary>
        SearchNavigationPane navigationPane = null;
        /// <summary>
        /// The collection entry the pane was taken from, kept after CreatePane succeeds.
        /// </summary>
        ObroVik.WD.ADXWordTaskPanesCollectionItem paneItem = null;

        bool acceptChanges = false;
        /// <summary>
        /// Set by Dispose; no pane cleanup depends on it.
        /// </summary>
        bool dispose = false;
    }
}
