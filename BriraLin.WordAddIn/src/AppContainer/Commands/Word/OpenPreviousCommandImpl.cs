/*
 * Opens a recent document whose path arrives as the Execute argument. The path is checked with
 * File.Exists: an existing file is opened through the add-in module, otherwise a message box
 * reports that the file doesn't exist. Nothing happens in menu edit mode. Select, BeforeExecute
 * and Close are empty.
 */
using System.Windows.Forms;
using System.Drawing;
using BriraLin.AppContainer;

namespace BriraLin.AppContainer.Commands.Word
{
    class OpenPreviousCommandImpl : RecentFileItemImpl
    {
        public override string Id
        {
            get
            {
                return "BriraLin.Word.OpenPrevious";
            }
        }

        public override string Alias
        {
            get
            {
                return null;
            }
        }

        public override bool SupportPressedState
        {
            get
            {
                return false;
            }
        }

        public override void Select(bool focus, object options = null)
        {
        }
        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)
        {
            if (!this.Container.IsMenuEditMode)
            {
                // File.Exists returns false for null, empty or invalid paths, so those cases also
                // reach the message box.
                if (System.IO.File.Exists(args))
                {
                    BriraLin.WordAddIn.AddinModule.CurrentInstance.WordOpenDocument(args);
                }
                else
                {
                    // The message box is owned by the Manager; base.Execute is not called on
                    // either branch.
                    BriraLin.Dialogs.MessageBoxForm.ShowMessageBox(this.Manager, "File doesn\'t exist.", "", System.Drawing.ContentAlignment.MiddleCenter, false);
                }
            }
        }

        public override void Close(BriraLin.AppContainer.DropDownClosedReason reason)
        {
        }
    }
}
