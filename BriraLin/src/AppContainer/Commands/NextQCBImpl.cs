/*
 * Moves from one QCB row menu to the next. It finds which of the manager's twelve QCB row menu
 * infos is this item's parent and executes the following row with the same arguments. It then
 * notifies the module with "top-esc-command". The theme handling and menu item creation are
 * inherited unchanged from MainMenuItemCommandBase.
 */
namespace BriraLin.AppContainer.Commands {
    using System;

    public class NextQCBImpl : MainMenuItemCommandBase {
        public override string Id {
            get {
                return "nextMenuItem";
            }
        }

        public override string Alias {
            get {
                return null;
            }
        }

        public override HostUICommandTypes Type {
            get {
                return HostUICommandTypes.Command;
            }
        }

        public override void UpdateColorTheme() {
            base.UpdateColorTheme();
        }

        public override void Execute(string args) {
            // An item with no parent does nothing at all, not even the module notification.
            if (this.ItemInfo.ParentInfo != null) {
                UIItemInfo m1i = Manager.QCBRow1MenuInfo;
                UIItemInfo m2i = Manager.QCBRow2MenuInfo;
                UIItemInfo m3i = Manager.QCBRow3MenuInfo;
                UIItemInfo m4i = Manager.QCBRow4MenuInfo;
                UIItemInfo m5i = Manager.QCBRow5MenuInfo;
                UIItemInfo m6i = Manager.QCBRow6MenuInfo;
                UIItemInfo m7i = Manager.QCBRow7MenuInfo;
                UIItemInfo m8i = Manager.QCBRow8MenuInfo;
                UIItemInfo m9i = Manager.QCBRow9MenuInfo;
                UIItemInfo m10i = Manager.QCBRow10MenuInfo;
                UIItemInfo m11i = Manager.QCBRow11MenuInfo;
                UIItemInfo m12i = Manager.QCBRow12MenuInfo;

                // The comparisons run in row order and the first match wins. For example, a parent
                // equal to row 3 executes row 4 if it exists. A parent equal to row 12, or to no
                // row, executes nothing.
                if (this.ItemInfo.ParentInfo.Equals(m1i)) {
                    if (m2i != null)
                        m2i.Execute(args);
                }
                else if (this.ItemInfo.ParentInfo.Equals(m2i)) {
                    if (m3i != null) 
                        m3i.Execute(args);
                }
                else if (this.ItemInfo.ParentInfo.Equals(m3i)) {
                    if (m4i != null)
                        m4i.Execute(args);
                }
                else if (this.ItemInfo.ParentInfo.Equals(m4i)) {
                    if (m5i != null)
                        m5i.Execute(args);
                }
                else if (this.ItemInfo.ParentInfo.Equals(m5i)) {
                    if (m6i != null)
                        m6i.Execute(args);
                }
                else if (this.ItemInfo.ParentInfo.Equals(m6i)) {
                    if (m7i != null)
                        m7i.Execute(args);
                }
                else if (this.ItemInfo.ParentInfo.Equals(m7i)) {
                    if (m8i != null) 
                        m8i.Execute(args);
                }
                else if (this.ItemInfo.ParentInfo.Equals(m8i)) {
                    if (m9i != null)
                        m9i.Execute(args);
                }
                else if (this.ItemInfo.ParentInfo.Equals(m9i)) {
                    if (m10i != null)
                        m10i.Execute(args);
                }
                else if (this.ItemInfo.ParentInfo.Equals(m10i)) {
                    if (m11i != null)
                        m11i.Execute(args);
                }
                else if (this.ItemInfo.ParentInfo.Equals(m11i)) {
                    if (m12i != null)
                        m12i.Execute(args);
                }
                else {
                }

                // Sent whenever the parent is non-null, whether or not a next row was found and
                // executed.
                Manager.NotifyModule("top-esc-command");
            }
        }

        public override void Close(DropDownClosedReason reason) {

        }

    }

}
