/*
 * Recent-file menu item that opens a file indirectly. Execute reads the folder and name from the
 * item's control, joins them into one path, and dispatches the command with Id
 * "BriraLin.Word.OpenPrevious" through the manager's ExecuteCommandAsync. Select, BeforeExecute
 * and Close do nothing. UpdateState defers to the base only when ItemInfo is set, and otherwise
 * enables the item.
 */
using System;
using System.Windows.Forms;
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
    class OpenPreviousAsyncCommandImpl : BriraLin.AppContainer.Commands.RecentFileItemImpl
    {
        public OpenPreviousAsyncCommandImpl() : base() { }

        /// <summary>
        /// The sub-identifier is passed straight to the RecentFileItemImpl constructor.
        /// </summary>
        public OpenPreviousAsyncCommandImpl(string subId) : base(subId) { }
        
        public override string Id
        {
            get
            {
                return "BriraLin.Word.OpenPreviousAsync";
            }
        }
        public override string Alias
        {
            get
            {
                return null;
            }
        }

        public override void Select(bool focus, object options = null)
        {
        }

        public override bool SupportPressedState
        {
            get
            {
                return false;
            }
        }

        public override void UpdateState()
        {
            // Without ItemInfo the base update is skipped and the item is simply enabled.
            if (this.ItemInfo != null)
            {
                base.UpdateState();
            }
            else
            {
                this.Enabled = true;
            }
        }

        public override bool GetHostCommandState()
        {
            bool enabled = true;

            try
            {
                // Alias is null here, so the host is queried with a null alias; on failure the
                // default true is returned.
                enabled = BriraLin.WordAddIn.AddinModule.CurrentInstance.IsWordRibbonCommandAvailable(Manager.Container, this.Id, this.Alias);
            }
            catch (System.Exception exc)
            {
                BriraLin.Common.AppLogger.Warn("GetHostCommandState: suppressed exception", exc);
            }

            return enabled;
        }

        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                string cmdArgs = "";
                if (this.ItemInfo != null && this.ItemInfo.UICommand != null)
                {
                    // Direct cast: a control of another type throws InvalidCastException, while a
                    // null control passes the cast and is caught by the null check below.
                    BriraLin.Menus.MyToolStripRecentFile recentItem = (BriraLin.Menus.MyToolStripRecentFile)this.ItemInfo.UICommand.Control;
                    if (recentItem != null)
                    {
                        // For example, FilePath "C:\Docs" and FileName "a.docx" give
                        // "C:\Docs\a.docx".
                        cmdArgs = System.IO.Path.Combine(recentItem.FilePath, recentItem.FileName);
                    }
                }
                else
                {
                    cmdArgs = "";
                }
                // The target is OpenPreviousCommandImpl's Id. When no path could be built, it
                // receives an empty string, for which File.Exists is false, so the missing-file
                // message box is shown. base.Execute is not called.
                this.Manager.ExecuteCommandAsync("BriraLin.Word.OpenPrevious", cmdArgs);
            }
        }

        public override void Close(BriraLin.AppContainer.DropDownClosedReason reason)
        {
        }
    }
}
