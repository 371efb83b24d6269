using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// The wait cursor shown while a dialog or pane runs a long Word operation. Enabled = true
    /// shows it, false puts the default cursor back.
    /// </summary>
    internal static class HourGlass
    {
        private static bool enabled = false;

        public static bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Cursor.Current = value ? Cursors.WaitCursor : Cursors.Default;
            }
        }
    }
}
