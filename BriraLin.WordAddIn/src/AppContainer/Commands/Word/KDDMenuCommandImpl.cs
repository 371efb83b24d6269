using System;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands.Word
{
    /// <summary>
    /// Switches the add-in's menu between the default mode and the KDDM toolbar mode. Its label
    /// shows the action the next press will take.
    /// </summary>
    internal class KDDMenuCommandImpl : MainMenuItemCommandBase
    {
        public override string Id => "BriraLin.ShowKDDM";
        public override string Alias => null;
        public override HostUICommandTypes Type => HostUICommandTypes.Command;

        public override void UpdateState()
        {
            this.Enabled = true;

            if (Manager.Container.MenuMode == HostUIContainer.MenuModes.Default)
            {
                ((MenuItemInfo)this.ItemInfo).Label = "Show KDDM";
                // FunctionKeyInfo must be set on this item, or building the text fails.
                this.Text = ItemInfo.FunctionKeyInfo.FKeyName + " Show KDDM";
            }
            else
            {
                ((MenuItemInfo)this.ItemInfo).Label = "Hide KDDM";
                this.Text = ItemInfo.FunctionKeyInfo.FKeyName + " Hide KDDM";
            }

            base.UpdateState();
        }

        public override void Execute(string args)
        {
            // Nothing changes in menu edit mode. Any mode other than Default counts as KDDM here,
            // so the toggle always returns to Default.
            if (!Container.IsMenuEditMode)
            {
                if (Manager.Container.MenuMode == HostUIContainer.MenuModes.Default)
                    Manager.Container.MenuMode = HostUIContainer.MenuModes.KDDM;
                else
                    Manager.Container.MenuMode = HostUIContainer.MenuModes.Default;
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
        }
    }
}
