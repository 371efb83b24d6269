/*
 * Switches between the default menu mode and KDDM mode. The item's label and text name the action
 * the next execution will perform: "Show KDDM" in default mode and "Hide KDDM" otherwise.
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
    public class ShowKDDMImpl: MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.ShowKDDM"; }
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

            // ItemInfo must be a MenuItemInfo with FunctionKeyInfo set, since both are used
            // without checks. The text is the function key name, a space, then the label.
            if (Manager.Container.MenuMode == HostUIContainer.MenuModes.Default)
            {
                ((MenuItemInfo)this.ItemInfo).Label = "Show KDDM";
                this.Text = ItemInfo.FunctionKeyInfo.FKeyName + " Show KDDM";
            }
            else
            {
                ((MenuItemInfo)this.ItemInfo).Label = "Hide KDDM";
                this.Text = ItemInfo.FunctionKeyInfo.FKeyName + " Hide KDDM";
            }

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
            // Any mode other than Default, not only KDDM, switches back to Default.
            if (Manager.Container.MenuMode == HostUIContainer.MenuModes.Default)
                Manager.Container.MenuMode = HostUIContainer.MenuModes.KDDM;
            else 
                Manager.Container.MenuMode = HostUIContainer.MenuModes.Default;
        }

        public override void Close(DropDownClosedReason reason)
        {
            
        }
        #endregion

    }
}
