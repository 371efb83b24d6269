/*
 * Holds the nested types of the partial font dialog: enums for tab pages, centering on the page
 * and character scale, and a timer that repeats an action while running. The timer remembers one
 * source object from StartRepeat, and each tick raises OnRepeat with that object as sender until
 * StopRepeat clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using BriraLin.MVP;
using Newtonsoft.Json.Linq;

namespace BriraLin.Dialogs.Word
{
    internal partial class FontDialog : MyFormBase<FontsModel>, IFontsView
    {

        #region Enumerations

        public enum ActiveTabPages
        {
            None,
            FontStyle,
            TextEffects,
            CharacterSpacing,
            OpenTypeFeatures
        }

        public enum CenterOnPageAlignment
        {
            None,
            Horizontally,
            Vertically
        }

        private enum CharacterScale
        {
            None,
            Scale33,
            Scale50,
            Scale66,
            Scale80,
            Scale90,
            Scale100,
            Scale150,
            Scale200
        }

        #endregion

        private class KeyRepeater : System.Windows.Forms.Timer
        {
            #region Events

            public event EventHandler OnRepeat;

            #endregion

            #region Member Variables

            private object source = null;

            #endregion

            #region Constructors

            public KeyRepeater()
            {
                this.Tick += new EventHandler(KeyRepeater_Tick);
            }

            #endregion

            #region Methods

            /// <summary>
            /// Handlers receive the stored source, not the timer, as sender; the tick does nothing
            /// if no handler or no source is set.
            /// </summary>
            private void KeyRepeater_Tick(object sender, EventArgs e)
            {
                if (OnRepeat != null && source != null)
                    OnRepeat.Invoke(source, e);
            }

            public void StartRepeat(object source)
            {
                // Calling this again while running just swaps the source; ticks keep the timer's
                // Interval, which this class never sets.
                this.source = source;
                this.Start();
            }

            public void StopRepeat()
            {
                // Clearing the source after stopping means later ticks cannot reach a stale
                // sender.
                this.Stop();
                this.source = null;
            }

            #endregion
        }

    }
}
