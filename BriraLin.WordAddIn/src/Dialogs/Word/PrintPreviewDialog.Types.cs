/*
 * Nested helpers for the print preview dialog: a Windows Forms timer that, once started with a
 * source object, raises OnRepeat with that object as sender on every tick until stopped, and a
 * three-valued side enum.
 */
using System;
using System.Windows.Forms;

using MS = BriraLin.Dialogs.Word.PrintPreviewModel;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    internal partial class PrintPreviewDialog : MyFormBase<PrintPreviewModel>, IPrintPreviewView
    {
        private class KeyRepeater: Timer 
        {
            public event EventHandler OnRepeat;

            private Object source = null;

            public KeyRepeater() 
            {
                base.Tick += new EventHandler(KeyRepeater_Tick);
            }

            private void KeyRepeater_Tick(Object sender, EventArgs e) 
            {
                // Once StopRepeat clears the source, any leftover tick raises nothing.
                if (OnRepeat != null && this.source != null)
                    OnRepeat(this.source, e);
            }

            public void StartRepeat(Object source) 
            {
                // The source is stored before Start, so the first tick already has a sender.
                this.source = source;
                this.Start();
            }

            public void StopRepeat() 
            {
                this.Stop();
                this.source = null;
            }
        }

        private enum ActiveSides
        {
            None,
            Left,
            Right
        }
    }
}
