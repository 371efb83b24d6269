using System;
using System.Windows.Forms;

namespace BriraLin.AppContainer.Commands
{
    /// <summary>
    /// Main menu command whose Execute and Close do nothing, so its visible effect comes only from
    /// the state it reports.
    /// </summary>
    public class HideQCBImpl : MainMenuItemCommandBase
    {
        /// <summary>
        /// Gets unique and valid id.
        /// </summary>
        public override string Id
        {
            get { return "BriraLin.QCBHide"; }
        }

        /// <summary>
        /// Gets alias.
        /// </summary>
        public override string Alias
        {
            get { return null; }
        }

        /// <summary>
        /// Gets type of command.
        /// </summary>
        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Command; }
        }

        /// <summary>
        /// Updates state of command (enabled/disabled, visible/invisible, checked/unchecked, etc.).
        /// </summary>
        public override void UpdateState()
        {
            // The command is always reported as disabled; the flag is set before the base refresh
            // so that the base state update sees it.
            Enabled = false;
            
            base.UpdateState();
        }


        /// <summary>
        /// Change control`s color according the theme.
        /// </summary>
        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();
        }


        /// <summary>
        /// Executes command with args.
        /// </summary>
        public override void Execute(string args)
        {
        }


        /// <summary>
        /// UICommand was closed with reason.
        /// </summary>
        public override void Close(DropDownClosedReason reason)
        {
        }
    }
}
