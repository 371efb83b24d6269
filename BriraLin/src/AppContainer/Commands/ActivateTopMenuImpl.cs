/*
 * Opens the top menu. The command is always enabled. Executing it does something only when the
 * container is in its default menu mode: it closes any open drop-down, opens the top menu with an
 * option string, then refreshes the quick command bar content. In other menu modes Execute does
 * nothing, and Close has no work to do.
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
    public class ActivateTopMenuImpl : MainMenuItemCommandBase
    {
        public override string Id
        {
            get { return "BriraLin.ShowTopMenu"; }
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
        /// <summary>
        /// Returns false, so focus is not saved before this command runs.
        /// </summary>
        public override bool SaveFocus
        {
            get { return false; }
        }

        public override void BeforeExecute(ref bool cancel)
        {
            base.BeforeExecute(ref cancel);
        }

        public override void Execute(string args)
        {
            if (Container.MenuMode == HostUIContainer.MenuModes.Default)
            {
                // Open drop-downs are closed first, so a previously shown menu does not stay up
                // while the top menu opens.
                Manager.Close(null, DropDownClosedReason.ForceDropDownClose);
                Manager.TopMenuInfo.Execute("auto-select:-1;focus:disable");
                Container.UpdateQuickCommandBarContent(false, false, false);
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            
        }
        #endregion

    }
}
