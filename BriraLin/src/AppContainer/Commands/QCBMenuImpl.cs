/*
 * Keeps the "next bar" entry of a quick command bar row menu in step with which rows are visible.
 * After the base update, it finds the first child item flagged IsNextQCB. It enables that item
 * only when the row after this menu's row is visible. In the row 12 menu the entry is always
 * disabled.
 */
using System;
using System.Windows.Forms;
using BriraLin.AppContainer.Commands;
using BriraLin.Menus;
using BriraLin.Dialogs;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands
{
    public class QCBMenuImpl: MainMenuImpl
    {        
        public override string Id
        {
            get { return "qcb"; }
        }
       
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.QCB; }
        }

        public override void UpdateState()
        {
            base.UpdateState();
            MenuItemInfo miInfo;

            foreach (UIItemInfo childItem in ItemInfo.Items)
            {
                miInfo = childItem as MenuItemInfo;
                // Only the first item flagged IsNextQCB is handled, because the break ends the
                // loop after it. If this menu is none of the twelve row menus, the item's Enabled
                // value is left as it was.
                if (miInfo != null && miInfo.IsNextQCB)
                {
                    // Each row menu looks one row ahead. For example, the row 3 menu enables its
                    // item exactly when QCBRow4Visible is true.
                    if (ItemInfo.Equals(Manager.QCBRow1MenuInfo))
                        miInfo.Enabled = Manager.Container.QCBRow2Visible;
                    else if (ItemInfo.Equals(Manager.QCBRow2MenuInfo))
                        miInfo.Enabled = Manager.Container.QCBRow3Visible;
                    else if (ItemInfo.Equals(Manager.QCBRow3MenuInfo))
                        miInfo.Enabled = Manager.Container.QCBRow4Visible;
                    else if (ItemInfo.Equals(Manager.QCBRow4MenuInfo))
                        miInfo.Enabled = Manager.Container.QCBRow5Visible;
                    else if (ItemInfo.Equals(Manager.QCBRow5MenuInfo))
                        miInfo.Enabled = Manager.Container.QCBRow6Visible;
                    else if (ItemInfo.Equals(Manager.QCBRow6MenuInfo))
                        miInfo.Enabled = Manager.Container.QCBRow7Visible;
                    else if (ItemInfo.Equals(Manager.QCBRow7MenuInfo))
                        miInfo.Enabled = Manager.Container.QCBRow8Visible;
                    else if (ItemInfo.Equals(Manager.QCBRow8MenuInfo))
                        miInfo.Enabled = Manager.Container.QCBRow9Visible;
                    else if (ItemInfo.Equals(Manager.QCBRow9MenuInfo))
                        miInfo.Enabled = Manager.Container.QCBRow10Visible;
                    else if (ItemInfo.Equals(Manager.QCBRow10MenuInfo))
                        miInfo.Enabled = Manager.Container.QCBRow11Visible;
                    else if (ItemInfo.Equals(Manager.QCBRow11MenuInfo))
                        miInfo.Enabled = Manager.Container.QCBRow12Visible;
                    else if (ItemInfo.Equals(Manager.QCBRow12MenuInfo))
                        miInfo.Enabled = false;
                    break;
                }
            }
        }
    }
}
