using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Stylistic set list of the Font dialog's OpenType features: Default and sets 1 to 4. The
    /// index is the font model's stylistic set index.
    /// </summary>
    internal class StylisticSetsDialog : FunctionKeysListDialog
    {
        public StylisticSetsDialog(Form parentDialog) : base(parentDialog, "Stylistic Sets", 240)
        {
        }

        /// <summary>
        /// The chosen stylistic set index, or -1 when nothing is chosen.
        /// </summary>
        public int CurrentStylisticSet
        {
            get { return SelectedItemIndex; }
        }

        public void SetStylisticSetValue(int index)
        {
            SetItems(index, new string[] { "Default", "Set 1", "Set 2", "Set 3", "Set 4" }, null);
        }
    }
}
