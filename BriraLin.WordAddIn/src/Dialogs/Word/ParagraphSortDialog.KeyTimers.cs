/*
 * Two nested WinForms timers for the sort dialog turn a held or clicked control into timed events:
 * KeyRepeater raises OnRepeat and KeyDelay raises OnClick on each Tick while running. Each keeps
 * the object handed to its start method and passes it as the event sender, and the stop methods
 * clear it, so any tick after stopping raises nothing.
 */
using BriraLin.MVP;
using BriraLin.WordAddIn;
using System;
using System.Windows.Forms;

namespace BriraLin.Dialogs.Word
{
    internal partial class ParagraphSortDialog : MyFormBase<ParagraphSortModel>, IParagraphSortView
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
                // The null check on source keeps a tick that arrives after StopRepeat silent.
                if (OnRepeat != null && source != null)
                    OnRepeat(source, e);
            }

            public void StartRepeat(object source)
            {
                this.source = source;
                Start();
            }

            public void StopRepeat()
            {
                Stop();
                source = null;
            }
        }

        private class KeyDelay : System.Windows.Forms.Timer
        {
            public event EventHandler OnClick;

            private object source = null;

            public KeyDelay()
            {
                Tick += KeyRepeater_Tick;
            }

            private void KeyRepeater_Tick(object sender, EventArgs e)
            {
                if (OnClick != null && source != null)
                    OnClick(source, e);
            }

            /// <summary>
            /// The first OnClick comes one Interval after this call, with source as the sender.
            /// </summary>
            public void StartDelay(object source)
            {
                this.source = source;
                Start();
            }

            public void Reset()
            {
                Stop();
                source = null;
            }
        }
    }
}
