/*
 * Opens the quick command bars. The command is enabled when at least one of the twelve rows is
 * visible. In the default menu mode, executing it runs the row 1 menu and then sends
 * "top-esc-command" to the module.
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
    public class ShowQCBImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.QCBShow"; }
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
            // One visible row is enough. The command is disabled only when all twelve rows are
            // hidden.
            this.Enabled = Manager.Container.QCBRow1Visible ||
                           Manager.Container.QCBRow2Visible ||
                           Manager.Container.QCBRow3Visible ||
                           Manager.Container.QCBRow4Visible ||
                           Manager.Container.QCBRow5Visible ||
                           Manager.Container.QCBRow6Visible ||
                           Manager.Container.QCBRow7Visible ||
                           Manager.Container.QCBRow8Visible ||
                           Manager.Container.QCBRow9Visible ||
                           Manager.Container.QCBRow10Visible ||
                           Manager.Container.QCBRow11Visible ||
                           Manager.Container.QCBRow12Visible;
            base.UpdateState();
        }

        #region Color theme
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
        }
        #endregion

        #region Command execution
        public override void Execute(string args)
        {
            // In any other menu mode Execute does nothing.
            if (Container.MenuMode == HostUIContainer.MenuModes.Default)
            {
                // Execution starts from row 1's menu whichever rows are visible, and the module is
                // notified afterwards.
                Manager.QCBRow1MenuInfo.Execute(null);
                Manager.NotifyModule("top-esc-command");
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            
        }
        #endregion

    }
}
