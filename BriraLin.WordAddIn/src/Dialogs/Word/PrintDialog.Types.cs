/*
 * Helper types nested in the print dialog: a Windows Forms timer that re-raises each tick as
 * OnRepeat, passing the object given to StartRepeat as sender, and an enum naming which side is
 * active.
 */
using System;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word;

internal partial class PrintDialog
{
    private class KeyRepeater : System.Windows.Forms.Timer
    {
        public event EventHandler OnRepeat;

        private object source = null;

        public KeyRepeater()
        {
            Tick += KeyRepeater_Tick;
        }

        private void KeyRepeater_Tick(object sender, EventArgs e)
        {
            // Ignores ticks when nothing is subscribed or after StopRepeat has cleared the source.
            if (OnRepeat != null && source != null)
                OnRepeat(source, e);
        }

        public void StartRepeat(object source)
        {
            // The source is stored before Start so the first tick already has it.
            this.source = source;
            Start();
        }

        public void StopRepeat()
        {
            Stop();
            source = null;
        }
    }

    private enum ActiveSides
    {
        None,
        Left,
        Right
    }
}
