/*
 * Menu item that opens the quick command bar viewport dialog. It is enabled only in the default
 * menu mode. Executing it runs the base behaviour and then starts the command whose Id is
 * "BriraLin.QCBViewportDialog".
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
    public class QCBViewportItemImpl: MainMenuItemCommandBase
    {
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Dialog; }
        }

        public override string Id
        {
            get { return "BriraLin.QCBViewportItem"; }
        }

        public override string Alias
        {
            get { return null; }
        }
        #region Initialize
        public override void Init(UIItemInfo parentInfo, object control)
        {
            base.Init(parentInfo, control);
        }
        #endregion

        public override void UpdateState()
        {
            this.Enabled = Manager.Container.MenuMode == HostUIContainer.MenuModes.Default;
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
            base.Execute(args);
            // This string must match QCBViewportDialogImpl.Id. The dialog is started
            // asynchronously rather than within this call.
            Manager.ExecuteCommandAsync("BriraLin.QCBViewportDialog");
        }
#endregion
    }
}
