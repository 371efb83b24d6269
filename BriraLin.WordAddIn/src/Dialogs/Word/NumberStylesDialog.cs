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
    /// Number styles list of the Font dialog's OpenType features: every pair of number spacing
    /// (Default, Proportional, Tabular) and number form (Default, Lining, Old-style). The indexes
    /// are the font model's spacing and form indexes.
    /// </summary>
    internal class NumberStylesDialog : FunctionKeysListDialog
    {
        public NumberStylesDialog(Form parentDialog) : base(parentDialog, "Number Styles", 300)
        {
        }

        private static readonly string[] Spacings = new string[] { "Default", "Proportional", "Tabular" };
        private static readonly string[] Forms = new string[] { "Default", "Lining", "Old-style" };

        /// <summary>
        /// The chosen number spacing index, or -1 when nothing is chosen.
        /// </summary>
        public int CurrentNumberSpacing
        {
            get { return SelectedItemIndex < 0 ? -1 : SelectedItemIndex / Forms.Length; }
        }

        /// <summary>
        /// The chosen number form index, or -1 when nothing is chosen.
        /// </summary>
        public int CurrentNumberForms
        {
            get { return SelectedItemIndex < 0 ? -1 : SelectedItemIndex % Forms.Length; }
        }

        /// <summary>
        /// Items run spacing by spacing, the forms within each; a negative index selects none.
        /// </summary>
        public void SetNumberStyles(int spacingIndex, int formsIndex)
        {
            string[] texts = new string[Spacings.Length * Forms.Length];
            for (int s = 0; s < Spacings.Length; s++)
                for (int f = 0; f < Forms.Length; f++)
                    texts[s * Forms.Length + f] = "Spacing: " + Spacings[s] + ", Forms: " + Forms[f];
            int index = spacingIndex >= 0 && formsIndex >= 0 ? spacingIndex * Forms.Length + formsIndex : -1;
            SetItems(index, texts, null);
        }
    }
}
