/*
 * Saves the custom UI to an XML file that the user picks in a save dialog, except in menu edit
 * mode. The menu mode decides what is written: default mode writes the quick command bars, and any
 * other mode writes the KDDM layout. A confirmation message appears only when SaveToXML reports
 * success. Exceptions from the dialog or the save are logged as warnings and swallowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer.Commands;
using BriraLin.Menus;
using BriraLin.Dialogs;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands
{
    public class ExportCustomUIImpl: MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.ExportCustomUI"; }
        }
        
        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Command; }
        }

        public override void UpdateState()
        {
            this.Enabled = true;
            base.UpdateState();
        }

        #region Color theme
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
        }
        #endregion

        #region Command execution
        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
        }

        public override void Execute(string args)
        {
            // In menu edit mode the whole command is skipped, including the base Execute.
            if (!Container.IsMenuEditMode)
            {
                try
                {
                    // Open save file dialog
                    using (SaveFileDialog sfd = new SaveFileDialog())
                    {
                        sfd.Title = "Save custom UI";
                        sfd.DefaultExt = "xml";
                        sfd.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
                        sfd.FilterIndex = 0;
                        // The target file may be new, but its folder must already exist.
                        // DefaultExt appends ".xml" when the user types a name without an
                        // extension.
                        sfd.CheckFileExists = false;
                        sfd.CheckPathExists = true;

                        if (sfd.ShowDialog(Manager.Container) == DialogResult.OK)
                        {
                            // Default mode selects QCBsXML. Every other mode selects KDDMXML.
                            if (Manager.Container.MenuMode == HostUIContainer.MenuModes.Default)
                            {
                                if (Container.SaveToXML(sfd.FileName, CustomXMLFileType.QCBsXML))
                                {
                                    BriraLin.Dialogs.MessageBoxForm.ShowMessageBox(Manager,
                                   "QCBs were successfully saved.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft, false);
                                }
                            }
                            else
                            {
                                if (Container.SaveToXML(sfd.FileName, CustomXMLFileType.KDDMXML))
                                {
                                    BriraLin.Dialogs.MessageBoxForm.ShowMessageBox(Manager,
                                    "KDDM was successfully saved.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft, false); 
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    BriraLin.Common.AppLogger.Warn("Suppressed exception", ex);
                }
                // This sits after the try block, so it also runs when the dialog was cancelled or
                // the save threw.
                base.Execute(args);
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            
        }
#endregion

    }
}
