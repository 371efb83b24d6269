/*
 * Caches the outline colour and colour index of the first inline shape in Word's selection for a
 * dialog, and writes a chosen colour back to that shape's outside borders. InitializeInternalData
 * and SetMoreColor both walk the same chain: selection, then range, then inline shapes, then the
 * first shape. Each COM object on that chain is freed in its own finally block, innermost first,
 * so an exception thrown by Word still frees every reference already taken. The public properties
 * only change the cached fields and never touch the document.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Runtime.InteropServices;
using WordApp = Microsoft.Office.Interop.Word._Application;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Dialog model for the outline (border) colour of the first inline picture in the selection.
    /// </summary>
    class PictureOutlineColorsModel
    {

        #region Public

        /// <summary>
        /// Handlers receive this model as sender and empty event args, and read the new values
        /// through the properties.
        /// </summary>
        public event EventHandler OnInitialize;

        /// <summary>
        /// Keeps the Word application from the running add-in instance; a null CurrentInstance
        /// makes this constructor throw.
        /// </summary>
        public PictureOutlineColorsModel()
        {
            module = BriraLin.WordAddIn.AddinModule.CurrentInstance;
            wordApp = module.WordApp;
        }

        /// <summary>
        /// Holds a raw WdColor value as an int, not a System.Drawing colour.
        /// </summary>
        public int CurrentColor
        {
            get { return currentColor; }
            set
            {
                // Equal values are skipped, and a change only updates the field; nothing is
                // written to the shape and no event is raised.
                if (currentColor != value)
                {
                    currentColor = value;
                }
            }
        }

        public int CurrentColorIndex
        {
            get { return currentColorIndex; }
            set
            {
                if (currentColorIndex != value)
                {
                    currentColorIndex = value;
                }
            }
        }

        /// <summary>
        /// Reads only the first inline shape; if there is none, the previous values stay and
        /// OnInitialize still fires.
        /// </summary>
        public void InitializeInternalData()
        {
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
                            // Count is checked first because Word collections are 1-based, and
                            // index 1 of an empty collection is out of range.
                            if (inlineShapes != null && inlineShapes.Count > 0)
                            {
                                InlineShape ils = inlineShapes[1];
                                try
                                {
                                    // OutsideColor and OutsideColorIndex are read separately; the
                                    // index is a WdColorIndex value, not a palette position in the
                                    // dialog.
                                    currentColor = (int)(ils.Borders.OutsideColor);
                                    currentColorIndex = (int)(ils.Borders.OutsideColorIndex);
                                }
                                finally
                                {
                                    // The shape is released before its collection, so nothing
                                    // taken from the collection outlives it.
                                    if (ils != null) BriraLin.Common.ComObjects.Release(ils);
                                }
                            }
                        }
                        finally
                        {
                            // This finally runs whether or not a shape was read, so the collection
                            // is freed on every path.
                            if (inlineShapes != null) BriraLin.Common.ComObjects.Release(inlineShapes);
                        }
                    }
                }
            }
            finally
            {
                // The range is released before the selection it came from, which reverses the
                // order they were obtained.
                if (range != null) BriraLin.Common.ComObjects.Release(range);
                if (selection != null) BriraLin.Common.ComObjects.Release(selection);
            }
            // Raised only after every reference from this method is released, so handlers can
            // start new COM calls without these still held.
            if (OnInitialize != null)
                OnInitialize(this, EventArgs.Empty);
        }

        /// <summary>
        /// The int must be a valid WdColor value; it is cast straight to the enum and assigned to
        /// the outside borders.
        /// </summary>
        public void SetMoreColor(int color)
        {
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
                            // With no inline shape in the selection, the call changes nothing and
                            // reports no error.
                            if (inlineShapes != null && inlineShapes.Count > 0)
                            {
                                InlineShape ils = inlineShapes[1];
                                try
                                {
                                    // A C# enum cast does not validate the int, so any value
                                    // reaches Word as is; for example, passing back the int read
                                    // earlier into CurrentColor writes that same colour again.
                                    ils.Borders.OutsideColor = (Microsoft.Office.Interop.Word.WdColor)color;
                                }
                                finally
                                {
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
                // Cleanup follows the same reverse order as in InitializeInternalData.
                if (range != null) BriraLin.Common.ComObjects.Release(range);
                if (selection != null) BriraLin.Common.ComObjects.Release(selection);
            }

        }

        #endregion // Public

        #region Private

        /// <summary>
        /// The cached colour fields start at 0 and change only through InitializeInternalData or
        /// the setters; SetMoreColor does not update them.
        /// </summary>
        BriraLin.WordAddIn.AddinModule module = null;
        WordApp wordApp;
        int currentColor = 0;
        int currentColorIndex = 0;

        #endregion // Private
    }
}
