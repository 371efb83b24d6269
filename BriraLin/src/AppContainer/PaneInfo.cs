namespace BriraLin.AppContainer
{
    /// <summary>
    /// Item of a pane command: XmlUIManager.AddPane makes one per registered pane command.
    /// </summary>
    public class PaneInfo : CommandItemInfo
    {
        /// <summary>
        /// Instances are only made through CreatePane.
        /// </summary>
        private PaneInfo(HostUICommand uiCommand) : base(uiCommand, "paneId")
        {
        }

        public static PaneInfo CreatePane(HostUICommand uiCommand)
        {
            return uiCommand == null ? null : new PaneInfo(uiCommand);
        }
    }
}
