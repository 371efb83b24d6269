namespace BriraLin.AppContainer
{
    /// <summary>
    /// One entry of a drop-down list read from the custom UI file (KDDM items, drop-down menus):
    /// the entry's id and labels and the command it runs.
    /// </summary>
    public class CommandDescriptor
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public string IconId { get; set; }

        public HostUICommand UICommand { get; set; }
    }
}
