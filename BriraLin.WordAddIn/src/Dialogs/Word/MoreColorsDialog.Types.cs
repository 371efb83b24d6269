/*
 * Private nested types for the dialog: enums that name its modes, sides and color formats, and a
 * Timer subclass that re-raises each tick as OnRepeat with a stored source object. StartRepeat
 * must be called before any repeat fires, and StopRepeat ends the repeating.
 */
using System;
using System.Windows.Forms;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    internal partial class MoreColorsDialog : MyFormBase<EmptyModel>, IEmptyView
    {
        /// <summary>
        /// None is zero in each enum, so an unset field of these types reads as None.
        /// </summary>
        private enum CustomColorsModes
        {
            None = 0,
            ColorBox,
            Lightness
        }
        private enum StandardColorsModes
        {
            None = 0,
            Standard,
            Grayscale
        }
        private enum ActiveSides
        {
            None = 0,
            Left,
            Right
        }
        private enum CustomColorsFormat
        {
            RGB = 0,
            HSL
        }

        #region KeyRepeater

        private class KeyRepeater : Timer
        {
            public event EventHandler OnRepeat;
            private object source = null;

            public KeyRepeater() : base()
            {
                this.Tick += new EventHandler(this.KeyRepeater_Tick);
            }

            void KeyRepeater_Tick(object sender, EventArgs e)
            {
                // A tick is dropped while no source is stored, as after StopRepeat.
                if (this.OnRepeat != null && this.source != null)
                    this.OnRepeat(this.source, e);
            }

            public void StartRepeat(object source)
            {
                this.source = source;
                this.Start();
            }

            public void StopRepeat()
            {
                // The timer is stopped before the source is cleared.
                this.Stop();
                this.source = null;
            }
        }

        #endregion KeyRepeater
    }
}
