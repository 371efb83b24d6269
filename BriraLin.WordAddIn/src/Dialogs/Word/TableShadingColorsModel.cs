/*
 * Reads and sets the background shading color of Word's current selection. InitializeInternalData
 * stores the BackgroundPatternColor of the Shading object as an int and raises OnInitialize.
 * SetShadingColor writes an int back as a WdColor. Both methods release the Shading and Selection
 * objects in finally blocks and log any exception instead of throwing it.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Runtime.InteropServices;
using WordApp = Microsoft.Office.Interop.Word._Application;

namespace BriraLin.Dialogs.Word
{
    class TableShadingColorsModel
    {
        #region Public

        public event EventHandler OnInitialize; 

        public TableShadingColorsModel()
        {
            module = BriraLin.WordAddIn.AddinModule.CurrentInstance;
            wordApp = (WordApp)module.WordApp;
        }

        public int CurrentShadingColor
        {
            get { return currentShadingColor; }
            set
            {
                if (currentShadingColor != value)
                {
                    currentShadingColor = value;
                }
            }
        }
        public void InitializeInternalData()
        {
            Selection selection = wordApp.Selection;
            if (selection != null)
            {
                Microsoft.Office.Interop.Word.Shading shading = null;
                try
                {
                    shading = selection.Shading;
                    // If the read fails, the exception is logged and currentShadingColor keeps its
                    // previous value; OnInitialize is raised either way.
                    currentShadingColor = (int)shading.BackgroundPatternColor;
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                finally
                {
                    if (shading != null) BriraLin.Common.ComObjects.Release(shading);
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }
            if (OnInitialize != null)
                OnInitialize(this, EventArgs.Empty);
        } 

        public void SetShadingColor(int color)
        {
            Selection selection = wordApp.Selection;
            if(selection != null)
            {
                Microsoft.Office.Interop.Word.Shading shading = null;
                try
                {
                    shading = selection.Shading;
                    // currentShadingColor is not updated here; callers use the CurrentShadingColor
                    // setter for that.
                    shading.BackgroundPatternColor = (Microsoft.Office.Interop.Word.WdColor)color;
                }
                catch (Exception ex) { BriraLin.Common.AppLogger.Warn("Suppressed exception", ex); }
                finally
                {
                    // The ribbon is invalidated even when setting the color failed, so its
                    // controls query their state again.
                    module.InvalidateRibbon();
                    if (shading != null) BriraLin.Common.ComObjects.Release(shading);
                    BriraLin.Common.ComObjects.Release(selection);
                }
            }
        }
        #endregion // Public

        #region Private

        BriraLin.WordAddIn.AddinModule module = null;
        WordApp wordApp;
        int currentShadingColor = 0;

        #endregion // Private
    }
}
