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
    /// Ligatures list of the Font dialog's OpenType features: None, Standard Only, Standard and
    /// Contextual, Historical and Discretionary, All. The index is the font model's ligature
    /// index.
    /// </summary>
    internal class LigaturesDialog : FunctionKeysListDialog
    {
        public LigaturesDialog(Form parentDialog) : base(parentDialog, "Ligatures", 270)
        {
        }

        /// <summary>
        /// The chosen ligature index, or -1 when nothing is chosen.
        /// </summary>
        public int CurrentLigature
        {
            get { return SelectedItemIndex; }
        }

        public void SetLigatureValue(int index)
        {
            SetItems(index, new string[] { "None", "Standard Only", "Standard and Contextual", "Historical and Discretionary", "All" }, null);
        }
    }
}
