/*
 * Holds a pen colour and a pen colour index for a dialog, loaded by InitializeInternalData from
 * Word's default border colour options and then announced through OnInitialize. The constructor
 * takes the Word application from the current add-in instance, so that instance must exist before
 * any model is built. During loading, the selection, its range and its inline shapes are each
 * freed in their own finally block, so a COM error still frees the earlier references. The
 * properties only change cached fields and never write to Word.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Runtime.InteropServices;
using WordApp = Microsoft.Office.Interop.Word._Application;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Dialog model seeded from the application's default border colour settings.
    /// </summary>
    class PictureColorMoreVariationsModel
    {
        #region Public

        /// <summary>
        /// Raised once at the end of InitializeInternalData, after both pen fields hold the option
        /// values, with this model as sender.
        /// </summary>
        public event EventHandler OnInitialize;

        /// <summary>
        /// Reads module.WordApp once and keeps it, so a null CurrentInstance makes this constructor
        /// throw.
        /// </summary>
        public PictureColorMoreVariationsModel()
        {
            module = BriraLin.WordAddIn.AddinModule.CurrentInstance;
            wordApp = module.WordApp;
        }

        public int CurrentPenColor
        {
            get { return currentPenColor; }
            // Equal values are skipped, and a change only updates the field; nothing reaches Word
            // and no event is raised.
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
            // The pen values come from the global Word options, not from the selected shapes.
            currentPenColorIndex = (int)wordApp.Options.DefaultBorderColorIndex;
            // Both enum values are stored as their raw int codes, and the dialog must interpret
            // them the same way.
            currentPenColor = (int)wordApp.Options.DefaultBorderColor;
            // Starting at null lets the outer finally release only the objects that were actually
            // obtained.
            Selection selection = null;
            Microsoft.Office.Interop.Word.Range range = null;
            try
            {
                selection = wordApp.Selection;
                if (selection != null)
                {
                    range = selection.Range;
                    if (range != null)
                    {
                        Microsoft.Office.Interop.Word.InlineShapes inlineShapes = range.InlineShapes;
                        try
                        {
                            // Walks every inline shape in the selection with 1-based indices,
                            // releasing each shape and its range per iteration.
                            for (int is_ = 1; is_ <= inlineShapes.Count; is_++)
                            {
                                Microsoft.Office.Interop.Word.Range range2 = null;
                                InlineShape ils = inlineShapes[is_];
                                try
                                {
                                    range2 = ils.Range;
                                }
                                finally
                                {
                                    if (range2 != null) BriraLin.Common.ComObjects.Release(range2);
                                    if (ils != null) BriraLin.Common.ComObjects.Release(ils);
                                }
                            }
                        }
                        finally
                        {
                            if (inlineShapes != null) BriraLin.Common.ComObjects.Release(inlineShapes);
                        }
                    }
                }
            }
            finally
            {
                // The range is released before the selection it was taken from, which reverses the
                // order they were obtained.
                if (range != null) BriraLin.Common.ComObjects.Release(range);
                if (selection != null) BriraLin.Common.ComObjects.Release(selection);
            }
            // Fires after all COM references are released, whether or not a selection or inline
            // shapes were found.
            if (OnInitialize != null)
                OnInitialize(this, EventArgs.Empty);
        } 

        public void SetMoreColor(int color)
        {
             
        }
        #endregion // Public

        #region Private

        /// <summary>
        /// Both pen fields start at 0 and are overwritten from the Word options on each
        /// InitializeInternalData call.
        /// </summary>
        BriraLin.WordAddIn.AddinModule module = null;
        WordApp wordApp;
        int currentPenColor = 0;
        int currentPenColorIndex = 0;

        #endregion // Private
    }
}
