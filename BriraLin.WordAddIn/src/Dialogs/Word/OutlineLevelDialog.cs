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
    /// Outline level list of the Paragraph dialog: Body Text, then Level 1 to Level 9. The index
    /// is the paragraph model's outline level index (0 Body Text, 1 to 9 the levels).
    /// </summary>
    internal class OutlineLevelDialog : FunctionKeysListDialog
    {
        public OutlineLevelDialog(Form parentDialog) : base(parentDialog, "Outline Level", 240)
        {
        }

        private static readonly string[] Levels = new string[] { "Body Text", "Level 1", "Level 2", "Level 3", "Level 4", "Level 5", "Level 6", "Level 7", "Level 8", "Level 9" };

        /// <summary>
        /// The chosen outline level index, or -1 when nothing is chosen.
        /// </summary>
        public int CurrentOutlineLevel
        {
            get { return SelectedItemIndex; }
        }

        public string CurrentOutlineLevelText
        {
            get { return SelectedItemIndex >= 0 ? Levels[SelectedItemIndex] : string.Empty; }
        }

        public void SetLevelValue(int index)
        {
            SetItems(index, Levels, null);
        }
    }
}
