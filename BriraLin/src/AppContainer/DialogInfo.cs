namespace BriraLin.AppContainer
{
    /// <summary>
    /// Item of a dialog command: XmlUIManager.AddDialog makes one per registered dialog command.
    /// </summary>
    public class DialogInfo : CommandItemInfo
    {
        /// <summary>
        /// Instances are only made through CreateDialog.
        /// </summary>
        private DialogInfo(HostUICommand uiCommand) : base(uiCommand, "dialogId")
        {
        }

        public static DialogInfo CreateDialog(HostUICommand uiCommand)
        {
            return uiCommand == null ? null : new DialogInfo(uiCommand);
        }
    }
}
