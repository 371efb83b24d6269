/*
 * Defines the command for the KDDM menu, identified by "kddMenu" with command type KDDM. It
 * inherits its menu behaviour from MainMenuImpl, whose UpdateState runs first.
 */
using System;
using System.Windows.Forms;
using BriraLin.AppContainer.Commands;
using BriraLin.Menus;
using BriraLin.Dialogs;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands
{
    public class KDDMImpl: MainMenuImpl
    {        
        public override string Id
        {
            get { return "kddMenu"; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.KDDM; }
        }

        public override void UpdateState()
        {
            base.UpdateState();
            MenuItemInfo miInfo;

            foreach (UIItemInfo childItem in ItemInfo.Items)
            {
                miInfo = childItem as MenuItemInfo;
            }
        }
    }
}
