using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriraLin.AppContainer
{
    /// <summary>
    /// Item of a dialog command: XmlUIManager.AddDialog makes one per registered dialog command.
    /// Selecting it shows the dialog; input and closing are passed on to the command.
    /// </summary>
    public class DialogInfo : UIItemInfo
    {
        /// <summary>
        /// Instances are only made through CreateDialog.
        /// </summary>
        private DialogInfo(Dictionary<string, string> attributes) : base(attributes)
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

        public static DialogInfo CreateDialog(HostUICommand uiCommand)
        {
            DialogInfo result = null;

            if (uiCommand != null)
            {
                Dictionary<string, string> attributes = new Dictionary<string, string>();

                attributes["id"] = uiCommand.Id;
                attributes["dialogId"] = uiCommand.Id;
                result = new DialogInfo(attributes);
            }

            return result;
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
