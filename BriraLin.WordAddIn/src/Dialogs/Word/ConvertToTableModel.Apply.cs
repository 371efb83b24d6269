using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    internal partial class ConvertToTableModel
    {
        #region Public Methods
        /// <summary>
        /// Converts the selected text into a table of the chosen size, split at the chosen
        /// separator, as one undo step. "Other" splits at the character whose code OtherValue
        /// holds; a code below a printable character falls back to "-".
        /// </summary>
        public void Apply()
        {
            Microsoft.Office.Interop.Word.Selection selection = wordApp.Selection;
            if (selection == null)
                return;

            Microsoft.Office.Interop.Word.Range selectionRange = null;
            StartUndo();
            try
            {
                object separator;
                if (paragraphsActive)
                    separator = WdTableFieldSeparator.wdSeparateByParagraphs;
                else if (tabsActive)
                    separator = WdTableFieldSeparator.wdSeparateByTabs;
                else if (commasActive)
                    separator = WdTableFieldSeparator.wdSeparateByCommas;
                else
                    separator = otherValue >= 32 ? ((char)otherValue).ToString() : "-";

                object numRows = numberRows;
                object numColumns = numberColumns;
                // Auto leaves the width to Word; a fixed width is given in inches.
                object initialColumnWidth = fixedColumnAuto ? Type.Missing : (object)wordApp.InchesToPoints(fixedColumn);
                object missing = Type.Missing;
                object autoFit = autoFitBehavior != WdAutoFitBehavior.wdAutoFitFixed;
                object autoFitBehaviorValue = autoFitBehavior;
                object defaultTableBehavior = WdDefaultTableBehavior.wdWord9TableBehavior;

                selectionRange = selection.Range;
                selectionRange.ConvertToTable(separator, numRows, numColumns, initialColumnWidth,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    autoFit, autoFitBehaviorValue, defaultTableBehavior);
            }
            finally
            {
                EndUndo();
                if (selectionRange != null)
                    BriraLin.Common.ComObjects.Release(selectionRange);
                BriraLin.Common.ComObjects.Release(selection);
            }
        }
        #endregion
    }
}
