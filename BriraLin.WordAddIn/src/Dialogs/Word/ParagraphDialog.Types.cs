/*
 * Declares the paragraph dialog's tab-page enum and a private timer that, once started with a
 * source object, raises OnRepeat on each tick with that source as sender until stopped.
 */
using BriraLin.Dialogs;
using BriraLin.MVP;
using BriraLin.WordAddIn;
using Microsoft.Office.Interop.Word;
using System;
using System.Windows.Forms;
using static BriraLin.Dialogs.Word.ParagraphDialog;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof(ParagraphPresenter))]
    partial class ParagraphDialog : MyFormBase<ParagraphModel>, IParagraphView
    {
        #region Enum

        public enum ActiveTabPages
        {
            /// <summary>
            /// As the zero value, None is what an unassigned ActiveTabPages field holds.
            /// </summary>
            None = 0,
            Indents = 1,
            Spacing = 2,
            LinePageBreaks = 3,
            BulletsNumbering = 4
        };

        #endregion

        private class KeyRepeater : System.Windows.Forms.Timer
        {
            public event System.EventHandler OnRepeat;
            private object source = null;
            public KeyRepeater()
            {
                this.Tick += new System.EventHandler(this.KeyRepeater_Tick);
            }
            private void KeyRepeater_Tick(object sender,
                                  System.EventArgs e)
            {
                // Ticks raise nothing while source is null, which is the state before StartRepeat,
                // after StopRepeat, or after StartRepeat(null).
                if (this.OnRepeat != null && this.source != null)
                    this.OnRepeat(this.source, e);
            }
            public void StartRepeat(object source)
            {
                // The source is stored before Start, so it is already set when the first tick
                // arrives.
                this.source = source;
                this.Start();
            }
            public void StopRepeat()
            {
                this.Stop();
                this.source = null;
            }
        }
    }
}
