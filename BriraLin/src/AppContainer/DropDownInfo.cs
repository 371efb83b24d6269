/*
 * Adapts a host command to the UIItemInfo interface as a drop-down item. Each override forwards
 * focus, execution, selection, closing and key or mouse previews to the base class's UICommand,
 * and returns false or does nothing when that command is null. Instances are only built through
 * CreateDropDown, which returns null for a null command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriraLin.AppContainer
{
    public class DropDownInfo : UIItemInfo
    {
        #region Virtual interface
        
        private DropDownInfo(Dictionary<string, string> attributes) : base(attributes)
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
            // The base runs first. The command may then cancel execution through BeforeExecute.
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
            // The base receives null options; only the command sees the caller's options.
            base.Select(focus, null);

            if (UICommand != null)
                UICommand.Select(focus, options);
        }

        public override void Close(DropDownClosedReason reason)
        {
            if (UICommand != null)
                UICommand.Close(reason);

            // Other close reasons reach the command only; the base item closes just on a forced
            // close.
            if (reason == DropDownClosedReason.ForceDropDownClose)
                base.Close(reason);
        }

        public static DropDownInfo CreateDropDown(HostUICommand uiCommand)
        {
            DropDownInfo result = null;

            if (uiCommand != null)
            {
                Dictionary<string, string> attributes = new Dictionary<string, string>();

                // Both attributes take the command's Id, so the item and its drop-down share one
                // identifier.
                attributes["id"] = uiCommand.Id;
                attributes["dropDownId"] = uiCommand.Id;
                result = new DropDownInfo(attributes);
            }

            return result; 
        }

        public override bool PreviewKeyDown(System.Windows.Forms.Keys keyData, bool stillPressed)
        {
            if (UICommand != null)
                return UICommand.PreviewKeyDown(keyData, stillPressed);
            else
                return false;
        }

        public override bool PreviewKeyUp(System.Windows.Forms.Keys keyData)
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
        #endregion
    }
}
