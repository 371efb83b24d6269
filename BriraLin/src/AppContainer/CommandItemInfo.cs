using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriraLin.AppContainer
{
    /// <summary>
    /// Item of a registered dialog or pane command (DialogInfo, PaneInfo): selecting it shows the
    /// command's window; input and closing are passed on to the command.
    /// </summary>
    public abstract class CommandItemInfo : UIItemInfo
    {
        /// <summary>
        /// The item's attributes: its id and, under idName ("dialogId", "paneId"), the command's id.
        /// </summary>
        protected CommandItemInfo(HostUICommand uiCommand, string idName)
            : base(new Dictionary<string, string> { { "id", uiCommand.Id }, { idName, uiCommand.Id } })
        {
        }

        public override bool Focused
        {
            get
            {
                if (UICommand != null)
                    return UICommand.Focused;
                else
                    return false;
            }
        }

        public override void Execute(string args = null)
        {
            base.Execute(args);

            if (UICommand != null)
            {
                bool cancel = false;
                UICommand.BeforeExecute(ref cancel);

                if (!cancel)
                    UICommand.Execute(args);
            }
        }

        public override void Select(bool focus, object options = null)
        {
            base.Select(focus, null);

            if (UICommand != null)
                UICommand.Select(focus, options);
        }

        public override void Close(DropDownClosedReason reason)
        {
            if (UICommand != null)
                UICommand.Close(reason);

            base.Close(reason);
        }

        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            if (UICommand != null)
                return UICommand.PreviewKeyDown(keyData, stillPressed);
            else
                return false;
        }

        public override bool PreviewKeyUp(Keys keyData)
        {
            if (UICommand != null)
                return UICommand.PreviewKeyUp(keyData);
            else
                return false;
        }

        public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            if (UICommand != null)
                return UICommand.PreviewMouseMessage(message, wParam, lParam);
            else
                return false;
        }
    }
}
