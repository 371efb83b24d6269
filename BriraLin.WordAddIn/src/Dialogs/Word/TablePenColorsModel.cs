/*
 * Holds the color Word uses by default for table borders, read from and written to the
 * application-wide Options rather than the selection. InitializeInternalData copies the color and
 * its index into fields and raises OnInitialize. SetPenColor writes a new color and asks the
 * add-in to refresh the ribbon.
 */
using Microsoft.Office.Interop.Word;
using System;
using WordApp = Microsoft.Office.Interop.Word._Application;


namespace BriraLin.Dialogs.Word
{
    class TablePenColorsModel
    {
        #region Public

        public event EventHandler OnInitialize;

        public TablePenColorsModel()
        {
            module = BriraLin.WordAddIn.AddinModule.CurrentInstance;
            wordApp = (WordApp)module.WordApp;
        }

        public int CurrentPenColor
        {
            get { return currentPenColor; }
            set
            {
                if (currentPenColor != value)
                {
                    currentPenColor = value;
                }
            }
        }

        public int CurrentPenColorIndex
        {
            get { return currentPenColorIndex; }
            set
            {
                if (currentPenColorIndex != value)
                {
                    currentPenColorIndex = value;
                }
            }
        }

        public void InitializeInternalData()
        {
            currentPenColor = (int)wordApp.Options.DefaultBorderColor; ;
            currentPenColorIndex = (int)wordApp.Options.DefaultBorderColorIndex;
            if (OnInitialize != null)
                OnInitialize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only DefaultBorderColor is written. The fields are not updated, so CurrentPenColor
        /// changes only through its setter or a new initialization.
        /// </summary>
        public void SetPenColor(int color)
        {
            wordApp.Options.DefaultBorderColor = (Microsoft.Office.Interop.Word.WdColor)color;
            module.InvalidateRibbon();
        } 
        #endregion // Public

        #region Private

        BriraLin.WordAddIn.AddinModule module = null;
        WordApp wordApp;
        int currentPenColor = 0;
        int currentPenColorIndex = 0;

        #endregion // Private
    }
}
