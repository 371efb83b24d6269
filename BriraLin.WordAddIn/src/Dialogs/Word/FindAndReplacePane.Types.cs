/*
 * Extends the find-and-replace pane with its view Load event, a tab-page enum and two timers for
 * keyboard handling. KeyRepeater and KeyDelay each store a source object when started. On every
 * tick they raise their event with that object as sender, and they forget it when stopped, so a
 * tick after a stop raises nothing.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
    #region View
    internal partial class FindAndReplacePane : WordTaskPaneBase<FindAndReplaceModel>, IFindAndReplaceView
    {
        #region Init

        #endregion Init

        #region Events
        /// <summary>
        /// Routes handlers added through the IView interface to the pane's own Load event, so they
        /// run when the pane loads.
        /// </summary>
        event EventHandler IView.Load
        {
            add
            {
                Load += value;
            }
            remove
            {
                Load -= value;
            }
        }
        #endregion Events

        #region UI Thread methods

        #endregion UI Thread methods

        #region Commands

        #endregion Commands

        #region Types and Classes
        public enum ActiveTabPages
        {
            None,
            Find,
            Replace,
            GoTo
        }

        /************************************************ Key Repeater Timer class*/
        private class KeyRepeater : Timer
        {
            /// <summary>
            /// Sender passed to OnRepeat; it is null while stopped, which makes each tick a no-op.
            /// </summary>
            private object source = null;

            public event EventHandler OnRepeat;

            public KeyRepeater()
            {
                Tick += new EventHandler(KeyRepeater_Tick);
            }

            void KeyRepeater_Tick(object sender, EventArgs e)
            {
                if (OnRepeat != null && source != null) OnRepeat(source, e);
            }

            public void StartRepeat(object source)
            {
                // Source is set before Start so the first tick already has a sender.
                this.source = source;
                Start();
            }

            public void StopRepeat()
            {
                // Stopping first and then clearing source means a tick still queued finds null and
                // raises nothing.
                Stop();
                source = null;
            }
        }

        /************************************************ Key Delay Timer class*/
        private class KeyDelay : Timer
        {
            private object source = null;

            public event EventHandler OnClick;

            public KeyDelay()
            {
                Tick += new EventHandler(KeyRepeater_Tick);
            }

            void KeyRepeater_Tick(object sender, EventArgs e)
            {
                // Nothing here stops the timer, so OnClick is raised on every interval until Reset
                // is called.
                if (OnClick != null && source != null) OnClick(source, e);
            }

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
        #endregion Types and Classes
    }
    #endregion View
}
